/*
 * Turns one own-issued fiscal note into the typed pl_009_V4_NT_2016_002_v1_50.NewDataSet, whose
 * tables mirror the NF-e 4.00 XML groups, and returns the access key it generated along with it. A
 * stored procedure supplies a single row of extra values: the operation description and the
 * withheld-tax amounts. Everything else comes from the note object graph (branch, recipient,
 * items, titles, transport) and from per-branch parameters fetched through clsParametro. Rows are
 * created parent first, and each child is linked to its parent row object before it is added, so
 * the dataset relations rebuild the XML nesting. Some item objects are changed along the way
 * through Limpar_Mascara and Atualizar_Informacao_Adicional_Item.
 */
using static CALTARIX.ConexaoSqlClient;
using static CALTARIX.Criptografia;
using System;
using System.Data;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

using CALTARIX;
using CALTARIX.Funcoes;

using BriveVan.Objetos.SPED;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns false with both out values null when the procedure finds no row for the note's
        /// Pkey. Otherwise it returns true with a fully built dataset. The caller must pass a note
        /// whose Filial, Destinatario, Serie_Fiscal, Nota_Fiscal_Eletronica, Transporte and Entrega
        /// objects are loaded, because they are read directly. The access key is produced once by
        /// Gerar_Chave_Acesso and reused for infNFe.Id, ide.cNF and ide.cDV, so those three always
        /// agree.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_009_V4_NT_2016_002_v1_50(clsNota_Fiscal_Propria objNota_Fiscal, out pl_009_V4_NT_2016_002_v1_50.NewDataSet dsNFe_400_pl_009_V4_NT_2016_002_v1_50, out clsChave_Acesso objChave_Acesso)
        {
            // Shared scratch value for the freight, insurance and other-expense proration inside
            // the item loop. It is reset before each use, so no value carries over from one charge
            // type to the next.
            decimal decTemp;
            decTemp = 0;

            Stored_Procedure objSP;

            // The procedure is keyed only by the note's Pkey. Later code reads just the first row
            // of the first table: the operation description column and the seven withheld-tax
            // columns.
            objSP = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009_V4_NT_2016_002_v1_50");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            // The result is loaded as a multi-table DataSet into objSP.Retorno_DataSet, which the
            // row-count check below reads.
            myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DTS_Varias_Tabelas);

            string NFE_TIME_ZONE;
            // Optional global parameter holding a whole-hour offset. When it is blank, every
            // timestamp below uses the DateTime's own "zzz" offset instead of a fixed suffix.
            NFE_TIME_ZONE = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();

            if (string.IsNullOrWhiteSpace(NFE_TIME_ZONE) == false)
            {
                try
                {
                    // Math.Abs drops any sign and the text is always written as a negative offset,
                    // so both "3" and "-3" become "-03:00". The suffix is later appended to a
                    // "yyyy-MM-ddTHH:mm:ss" timestamp for dhEmi, dhSaiEnt and dhCont.
                    NFE_TIME_ZONE = string.Format("-0{0}:00", Math.Abs(int.Parse(NFE_TIME_ZONE)));
                }
                catch
                {
                    // A parameter that int.Parse rejects is not treated as an error. Clearing it
                    // sends every timestamp down the "zzz" path.
                    NFE_TIME_ZONE = string.Empty;
                }
            }

            #region Verificar se os Dados foram recuperados da Procedure

            // This check runs before Gerar_Chave_Acesso, so no access key is generated for a note
            // the procedure cannot return.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009_V4_NT_2016_002_v1_50 = null;
                objChave_Acesso = null;
                return false;
            }

            #endregion

            DataRow dr;

            // Only this DataRow is kept. It is read again near the end for the withheld-tax
            // totals, long after the procedure object is dropped.
            dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
            objSP = null;

            // This generated key feeds infNFe.Id, cNF and cDV below; it is also handed back
            // through the out parameter.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            pl_009_V4_NT_2016_002_v1_50.NewDataSet NewDataSet;

            NewDataSet = new pl_009_V4_NT_2016_002_v1_50.NewDataSet();

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFeRow NFeRow;
            // The root NFe row is created and added before anything else, because infNFe points to
            // it and every top-level group points to infNFe.
            NFeRow = NewDataSet.NFe.NewNFeRow();

            NewDataSet.NFe.AddNFeRow(NFeRow);

            #region infNFe v5.0
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.infNFeRow infNFeRow;
            infNFeRow = NewDataSet.infNFe.NewinfNFeRow();
            infNFeRow.versao = "4.00";
            // The Id attribute is the access key prefixed with the literal "NFe".
            infNFeRow.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            infNFeRow.NFeRow = NFeRow;

            NewDataSet.infNFe.AddinfNFeRow(infNFeRow);

            #region ide v4.20
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ideRow ideRow;
            ideRow = NewDataSet.ide.NewideRow();

            // cUF is the issuing branch's state code, not the recipient's.
            ideRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            ideRow.cNF = objChave_Acesso.Codigo_Numerico;
            // The operation description comes from the procedure row. It is normalised by
            // Pegar_Texto_Acertado, cut to the first 60 characters and trimmed.
            ideRow.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(dr["fiou_clas_desc"].ToString()), 60).Trim();

            // The model ID set here ("55", "65" or another value) is compared again in many later
            // branches. It decides which optional groups are built at all.
            ideRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;

            // Going through Int16 for the series and Int64 for the number removes leading zeros:
            // series "001" is written as "1" and number "000123" as "123". Text that is not
            // numeric makes Convert throw.
            ideRow.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            ideRow.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
            // dhEmi uses the fixed configured offset when one was parsed; otherwise it uses the
            // emission date's own offset via "zzz".
            if (string.IsNullOrWhiteSpace(NFE_TIME_ZONE) == true)
            {
                ideRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                ideRow.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);
            }

            // The exit/entry timestamp is written only for model "55" notes that actually have a
            // Data_Saida. DateTime.MinValue means "not set" and leaves the column untouched. Every
            // other model gets an explicit empty string.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(NFE_TIME_ZONE) == true)
                    {
                        ideRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        ideRow.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);
                    }
                }
            }
            else
            {
                ideRow.dhSaiEnt = string.Empty;
            }

            // tpNF is "1" only for an outgoing movement type. Every other movement type is sent as
            // "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                ideRow.tpNF = "1";
            }
            else
            {
                ideRow.tpNF = "0";
            }

            // The destination code compares state abbreviations. "EX" (foreign) gives 3, the
            // branch's own state gives 1, and any other state gives 2. ideRow.idDest is read again
            // per item in the interstate DIFAL test.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                ideRow.idDest = "3";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                ideRow.idDest = "1";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                ideRow.idDest = "2";
            }
            else
            {
                ideRow.idDest = string.Empty;
            }

            ideRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            // Models "55" and others send the DANFE print format enum as its integer. Model "65"
            // is forced to "4" regardless of the series setting.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                ideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                ideRow.tpImp = "4";
            }
            else
            {
                ideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }

            // Series "900" forces emission type "3" whatever the note's Tipo_Emissao says.
            // Otherwise the enum integer is used.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                ideRow.tpEmis = "3";
            }
            else
            {
                ideRow.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();
            }

            // An empty or zero emission type is replaced by "1", so tpEmis is never sent as "0".
            if (ideRow.tpEmis == "" | ideRow.tpEmis == "0")
            {
                ideRow.tpEmis = "1";
            }

            // The check digit comes from the same generated key as cNF and the Id, which keeps the
            // three consistent.
            ideRow.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // Any environment integer other than 1 or 2 is coerced to "1". An unset Tipo_Ambiente
            // therefore lands on 1.
            ideRow.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();
            if (ideRow.tpAmb != "1" & ideRow.tpAmb != "2")
            {
                ideRow.tpAmb = "1";
            }

            // A zero Finalidade is sent as "1"; any other value is sent as its enum integer.
            if ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == 0)
            {
                ideRow.finNFe = (1).ToString();
            }
            else
            {
                ideRow.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();
            }

            // Both indicators are raw enum integers. indFinal is read back later from ideRow in
            // the per-item DIFAL condition.
            ideRow.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            ideRow.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();

            ideRow.procEmi = "0";
            // verProc is a fixed application identifier literal; procEmi is always "0".
            ideRow.verProc = "VALNOTRA 6.0 ATMOS";

            // For any non-Normal emission type, dhCont is the database server's clock from
            // Pegar_Data_Servidor, not the note's emission date, and a fixed justification text is
            // written.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                ideRow.dhCont = string.Empty;
                ideRow.xJust = string.Empty;
            }
            else
            {
                DateTime dtHoraContingencia = myConexao.Pegar_Data_Servidor();

                if (string.IsNullOrWhiteSpace(NFE_TIME_ZONE) == true)
                {
                    ideRow.dhCont = dtHoraContingencia.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    ideRow.dhCont = string.Format("{0}{1}", dtHoraContingencia.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);
                }

                ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // Series "900" repeats the contingency stamp after the Tipo_Emissao branch. As a
            // result, even a note marked Normal gets dhCont and xJust when it uses series 900, and
            // this later assignment is the one kept.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                DateTime dtHoraContingencia = myConexao.Pegar_Data_Servidor();

                ideRow.dhCont = string.IsNullOrWhiteSpace(NFE_TIME_ZONE) ? dtHoraContingencia.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", dtHoraContingencia.ToString("yyyy-MM-ddTHH:mm:ss"), NFE_TIME_ZONE);
                ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            ideRow.infNFeRow = infNFeRow;

            // ide must be added before the reference loop, because every NFref row links to this
            // ideRow.
            NewDataSet.ide.AddideRow(ideRow);

            #region NFref v4.00
            // Each referenced document yields at most one NFref. An own note is tried first, then
            // a third-party note, then a manually typed key. A reference with none of these adds
            // nothing.
            foreach (clsNota_Fiscal_Referenciada objNota_Fiscal_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria != null)
                {
                    // An own note with a non-empty key is referenced by that key. Without a key it
                    // is referenced as a fiscal coupon, but only when both ECF_CCF and ECF_COO are
                    // positive; otherwise it is skipped.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFrefRowChave;
                        NFrefRowChave = NewDataSet.NFref.NewNFrefRow();

                        NFrefRowChave.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        NFrefRowChave.refCTe = string.Empty;
                        NFrefRowChave.ideRow = ideRow;

                        NewDataSet.NFref.AddNFrefRow(NFrefRowChave);
                    }
                    else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 & objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // The coupon form still needs an NFref parent with both keys empty,
                        // because refECF is a child of that row and carries the model, CCF and
                        // COO.
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFrefRowChave;
                        NFrefRowChave = NewDataSet.NFref.NewNFrefRow();

                        NFrefRowChave.refNFe = string.Empty;
                        NFrefRowChave.refCTe = string.Empty;
                        NFrefRowChave.ideRow = ideRow;

                        NewDataSet.NFref.AddNFrefRow(NFrefRowChave);

                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.refECFRow refECFRow;
                        refECFRow = NewDataSet.refECF.NewrefECFRow();

                        refECFRow.mod = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        refECFRow.nECF = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        refECFRow.nCOO = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        refECFRow.NFrefRow = NFrefRowChave;

                        NewDataSet.refECF.AddrefECFRow(refECFRow);
                    }
                }
                else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros != null)
                {
                    // Third-party notes are referenced only when they carry a key, even in the
                    // model "1" case, where the key itself is not written.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFrefRowChave;
                        NFrefRowChave = NewDataSet.NFref.NewNFrefRow();

                        // Model "57" goes to refCTe, model "1" to a refNF child with the paper
                        // note's data, and every other model to refNFe with the key.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            NFrefRowChave.refNFe = string.Empty;
                            NFrefRowChave.refCTe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFrefRowChave.ideRow = ideRow;

                            NewDataSet.NFref.AddNFrefRow(NFrefRowChave);
                        }
                        else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            NFrefRowChave.refNFe = string.Empty;
                            NFrefRowChave.refCTe = string.Empty;
                            NFrefRowChave.ideRow = ideRow;

                            NewDataSet.NFref.AddNFrefRow(NFrefRowChave);

                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.refNFRow NFrefRowNF;
                            NFrefRowNF = NewDataSet.refNF.NewrefNFRow();

                            // The issuer's state and CNPJ come from the supplier record when the
                            // issuer is a supplier, otherwise from the client record. If neither
                            // flag is set, those two columns stay unset.
                            if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor == true)
                            {
                                NFrefRowNF.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                NFrefRowNF.CNPJ = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente == true)
                            {
                                NFrefRowNF.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                NFrefRowNF.CNPJ = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }

                            // AAMM is the two-digit year followed by the month of the third-party
                            // note's issue date. mod is always the literal "01".
                            NFrefRowNF.AAMM = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            NFrefRowNF.mod = "01";
                            // Only digits are kept and leading zeros are stripped, so series "001"
                            // becomes "1" and number "0004567" becomes "4567". An all-zero value
                            // ends up as an empty string.
                            NFrefRowNF.serie = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            NFrefRowNF.nNF = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            NFrefRowNF.NFrefRow = NFrefRowChave;

                            NewDataSet.refNF.AddrefNFRow(NFrefRowNF);
                        }
                        else
                        {
                            NFrefRowChave.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFrefRowChave.refCTe = string.Empty;
                            NFrefRowChave.ideRow = ideRow;

                            NewDataSet.NFref.AddNFrefRow(NFrefRowChave);
                        }
                    }
                }
                else if (string.IsNullOrWhiteSpace(objNota_Fiscal_Referenciada.Chave_Acesso_Manual) == false)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFrefRowChave;
                    NFrefRowChave = NewDataSet.NFref.NewNFrefRow();

                    // A manually typed key is copied exactly as entered, with no digit filtering
                    // or length handling.
                    NFrefRowChave.refNFe = objNota_Fiscal_Referenciada.Chave_Acesso_Manual;
                    NFrefRowChave.refCTe = string.Empty;
                    NFrefRowChave.ideRow = ideRow;

                    NewDataSet.NFref.AddNFrefRow(NFrefRowChave);
                }
            }
            #endregion

            #endregion

            #region emit v5.1
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.emitRow emitRow;
            emitRow = NewDataSet.emit.NewemitRow();

            // The branch CNPJ goes through Texto.Preencher_Zeros with width 14. The emitter CPF is
            // always empty, so the emitter is always identified by CNPJ.
            emitRow.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            emitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
            emitRow.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is set only when the note carries a non-blank ST state registration; otherwise
            // the column is left unset.
            if (string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST) == false) { emitRow.IEST = objNota_Fiscal.IE_ST; }

            emitRow.CPF = string.Empty;

            // IM and CNAE are written together: CNAE is sent only when the branch has a municipal
            // registration, and both are emptied otherwise.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                emitRow.IM = objNota_Fiscal.Filial.IM;
                emitRow.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                emitRow.IM = string.Empty;
                emitRow.CNAE = string.Empty;
            }

            emitRow.IE = objNota_Fiscal.Filial.IE;
            // CRT is the integer of the branch's Regime_Tributario. The same enum later picks
            // between the CST switch and the CSOSN switch for every item.
            emitRow.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();

            emitRow.infNFeRow = infNFeRow;

            NewDataSet.emit.AddemitRow(emitRow);

            #region enderEmit v5.0
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.enderEmitRow enderEmitRow;
            enderEmitRow = NewDataSet.enderEmit.NewenderEmitRow();

            // All emitter address texts pass through Pegar_Texto_Acertado before they are written;
            // the IBGE code and CEP are copied as stored.
            enderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            enderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento) == false)
            {
                enderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            }
            else
            {
                enderEmitRow.xCpl = string.Empty;
            }

            enderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            enderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            enderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            enderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            enderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // Country code and name are fixed literals, so the emitter address never takes its
            // country from city data.
            enderEmitRow.cPais = "1058";
            enderEmitRow.xPais = "BRASIL";

            enderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);

            // enderEmit is a child of emit, so emit must already be built and added.
            enderEmitRow.emitRow = emitRow;

            NewDataSet.enderEmit.AddenderEmitRow(enderEmitRow);
            #endregion

            #endregion

            #region dest v5.0
            // The recipient group is always built for model "55". For model "65" it is built only
            // when the recipient CPF passes Documentos.Eh_CPF_Valido. Without that, the consumer
            // note has neither dest nor enderDest.
            if ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF) == true))
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.destRow destRow;
                destRow = NewDataSet.dest.NewdestRow();

                #region CNPJ, CPF, NOME
                #region HOMOLOGACAO
                // In the test environment the real identity is replaced. A fixed CNPJ is written,
                // or for foreign recipients the same value goes in idEstrangeiro, together with a
                // fixed name stating that the note has no fiscal value.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        destRow.CNPJ = "99999999000191";
                        destRow.CPF = string.Empty;
                        destRow.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        destRow.CNPJ = string.Empty;
                        destRow.CPF = string.Empty;
                        destRow.idEstrangeiro = "99999999000191";
                    }

                    destRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                #endregion
                #region PRODUCAO
                else
                {
                    // In production, CNPJ and CPF are copied as stored. The foreign ID passes
                    // through Texto.Pegar_Numeros.
                    destRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    destRow.CPF = objNota_Fiscal.Destinatario.CPF;
                    destRow.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // For consumer notes, a recipient whose normalised, trimmed, upper-cased
                        // name is "CONSUMIDOR" is sent with an empty name. Any other name is sent
                        // normalised.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                        {
                            destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        }
                        else
                        {
                            destRow.xNome = string.Empty;
                        }
                    }
                }
                #endregion
                #endregion

                #region IE, ISUF, IM
                // The real IE logic runs only for domestic recipients in production. Foreign
                // recipients and every test-environment note fall to the else branch: indicator
                // "9" and empty IE, ISUF and IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // Consumer notes always send indicator "9" with no IE, whatever the
                        // recipient's registration.
                        destRow.indIEDest = "9";
                        destRow.IE = string.Empty;
                    }
                    else
                    {
                        // Person type is read from the client record when the recipient is a
                        // client, otherwise from the supplier record. It defaults to false, so a
                        // recipient that is neither is handled as a legal entity.
                        bool ehPessoaFisica = false;

                        if (objNota_Fiscal.Destinatario.Eh_Cliente == true)
                        {
                            ehPessoaFisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor == true)
                        {
                            ehPessoaFisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                        }

                        if (ehPessoaFisica == false)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente == true)
                            {
                                // For legal-entity clients the non-contributor flag is checked
                                // first (gives "9"), then the exact text "ISENTO" (gives "2"), and
                                // otherwise "1" with IE passed through Texto.Pegar_Numeros.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS == true)
                                {
                                    destRow.indIEDest = "9";
                                    destRow.IE = string.Empty;
                                }
                                else if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    destRow.indIEDest = "2";
                                    destRow.IE = string.Empty;
                                }
                                else
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor == true)
                            {
                                // Suppliers skip the non-contributor flag and go straight to the
                                // "ISENTO" test.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    destRow.indIEDest = "2";
                                    destRow.IE = string.Empty;
                                }
                                else
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        #region PESSOA FISICA
                        else
                        {
                            // A natural person is treated as a contributor only in a normal (not
                            // final-consumer) operation. In that case IE is preferred and IP is
                            // used as a fallback. With neither, or for a final consumer, the
                            // indicator is "9".
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                if (string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE) == false)
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if (string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP) == false)
                                {
                                    destRow.indIEDest = "1";
                                    destRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                }
                                else
                                {
                                    destRow.indIEDest = "9";
                                    destRow.IE = string.Empty;
                                }
                            }
                            else
                            {
                                destRow.indIEDest = "9";
                                destRow.IE = string.Empty;
                            }
                        }
                        #endregion
                    }

                    // ISUF and IM are copied as stored, and only in this domestic production
                    // branch.
                    destRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    destRow.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    destRow.indIEDest = "9";
                    destRow.IE = string.Empty;
                    destRow.ISUF = string.Empty;
                    destRow.IM = string.Empty;
                }
                #endregion

                // The NF-e e-mail is cut to its first 60 characters.
                destRow.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);

                destRow.infNFeRow = infNFeRow;

                // dest is added here, before enderDest (which links to it) and before the per-item
                // DIFAL test reads NewDataSet.dest[0].
                NewDataSet.dest.AdddestRow(destRow);

                #region enderDest v5.0
                // The address is always sent for model "55". For model "65" it is sent only when
                // the recipient is a client whose Codigo is not "000000".
                if ((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente == true && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.enderDestRow enderDestRow;
                    enderDestRow = NewDataSet.enderDest.NewenderDestRow();

                    // The street is normalised and then cut to its first 60 characters; the house
                    // number is only normalised.
                    enderDestRow.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    enderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        enderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        enderDestRow.xCpl = string.Empty;
                    }

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        // An empty normalised neighbourhood is replaced by "?", so xBairro is
                        // never sent empty.
                        enderDestRow.xBairro = "?";
                    }
                    else
                    {
                        enderDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    // Foreign recipients get a fixed municipality code and name instead of their
                    // city data. The CEP and phone are also emptied for them below.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        enderDestRow.cMun = "9999999";
                        enderDestRow.xMun = "EXTERIOR";
                    }
                    else
                    {
                        enderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        enderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    enderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        enderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        enderDestRow.CEP = string.Empty;
                    }

                    // The country code and name always come from the city's Pais, for domestic and
                    // foreign recipients alike.
                    enderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    enderDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                        {
                            // The phone is cut to its first 14 characters without normalisation.
                            enderDestRow.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        }
                        else
                        {
                            enderDestRow.fone = string.Empty;
                        }
                    }
                    else
                    {
                        enderDestRow.fone = string.Empty;
                    }

                    enderDestRow.destRow = destRow;

                    NewDataSet.enderDest.AddenderDestRow(enderDestRow);
                }
                #endregion
            }
            #endregion

            #region entrega v5.0
            // The delivery-place group exists only when the delivery CNPJ or CPF is filled. Both
            // are copied, so a record with both filled sends both.
            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) == false || string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF) == false)
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.entregaRow entregaRow;

                entregaRow = NewDataSet.entrega.NewentregaRow();

                entregaRow.CPF = objNota_Fiscal.Entrega.CPF;
                entregaRow.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                entregaRow.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                entregaRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                entregaRow.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                entregaRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                entregaRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                entregaRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                entregaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);

                entregaRow.infNFeRow = infNFeRow;

                NewDataSet.entrega.AddentregaRow(entregaRow);
            }
            #endregion

            #region autXML v4.00
            // Each authorised XML accessor adds one row. CNPJ wins over CPF. An entry with both
            // empty still adds a row, with neither column set.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objNota_Fiscal_Propria_Acesso_XML in objNota_Fiscal.Acesso_XML)
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.autXMLRow autXMLRow;
                autXMLRow = NewDataSet.autXML.NewautXMLRow();

                if (objNota_Fiscal_Propria_Acesso_XML.CNPJ != string.Empty)
                {
                    autXMLRow.CNPJ = objNota_Fiscal_Propria_Acesso_XML.CNPJ;
                    autXMLRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal_Propria_Acesso_XML.CPF != string.Empty)
                {
                    autXMLRow.CNPJ = string.Empty;
                    autXMLRow.CPF = objNota_Fiscal_Propria_Acesso_XML.CPF;
                }

                autXMLRow.infNFeRow = infNFeRow;

                NewDataSet.autXML.AddautXMLRow(autXMLRow);
            }
            #endregion

            #endregion

            #region det, prod, imposto v5.0

            // Note-level accumulators for the item loop. dec_Total_II feeds ICMSTot.vII. frete,
            // seguro, acessorias and desconto hold the rounded shares already given to earlier
            // items, so the last item can take the exact remainder.
            decimal dec_Total_II;
            decimal frete;
            decimal seguro;
            decimal acessorias;
            decimal desconto;
            Int32 TemItem;

            decimal desonerado;
            decimal desoneradoPIS;
            decimal desoneradoCOFINS;

            dec_Total_II = 0;
            frete = 0;
            seguro = 0;
            acessorias = 0;
            desconto = 0;
            desonerado = 0;
            desoneradoPIS = 0;
            desoneradoCOFINS = 0;

            // TemItem is both the 1-based nItem and the position used to recognise the last item
            // in the proration. It is incremented only at the very end of the loop body.
            TemItem = 1;

            foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Propria_Item in objNota_Fiscal.Itens)
            {
                desonerado += objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao;
                desoneradoPIS += objNota_Fiscal_Propria_Item.PIS_Valor_Desoneracao;
                desoneradoCOFINS += objNota_Fiscal_Propria_Item.COFINS_Valor_Desoneracao;

                pl_009_V4_NT_2016_002_v1_50.NewDataSet.detRow detRow;
                detRow = NewDataSet.det.NewdetRow();
                // nItem follows the iteration order of objNota_Fiscal.Itens. The first item is "1"
                // and the numbers have no gaps.
                detRow.nItem = TemItem.ToString();
                detRow.infNFeRow = infNFeRow;

                NewDataSet.det.AdddetRow(detRow);

                pl_009_V4_NT_2016_002_v1_50.NewDataSet.prodRow prodRow;
                prodRow = NewDataSet.prod.NewprodRow();

                string xProd;
                string SeuCod;
                string PC;

                xProd = string.Empty;
                SeuCod = string.Empty;
                PC = string.Empty;

                // NFE_CODE_MASK is read per item for the branch. When it is "1", the product code
                // mask for a client recipient is used; the supplier mask is used only when there
                // is no client. SeuCod ends up in infAdProd, not in cProd.
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    SeuCod = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    SeuCod = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                // The customer order number is used only when NFE_PEDIDO_CLIENTE is "1" and the
                // item has one. PC feeds both xPed and the infAdProd text.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal_Propria_Item.Numero_Pedido_Cliente != string.Empty)
                {
                    PC = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Numero_Pedido_Cliente);
                }

                prodRow.cProd = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Codigo);

                // cEAN, and cEANTrib further down, get the product GTIN, or the literal "SEM GTIN"
                // when it is empty.
                if (objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    prodRow.cEAN = objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    prodRow.cEAN = "SEM GTIN";
                }

                // When NFE_DESC_MASK is "1", the masked description is preferred if it is
                // non-empty. Otherwise the plain description is used and Limpar_Mascara is called
                // on the item, which changes the caller's item object as a side effect.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (objNota_Fiscal_Propria_Item.Descricao_Mascarada != string.Empty)
                    {
                        xProd = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Descricao_Mascarada);
                    }
                    else
                    {
                        xProd = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Descricao);
                    }
                }
                else
                {
                    xProd = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Descricao);

                    objNota_Fiscal_Propria_Item.Limpar_Mascara();
                }

                prodRow.xProd = xProd;

                // Service products send NCM "00" instead of the product NCM.
                if (objNota_Fiscal_Propria_Item.Produto.Eh_Servico == false)
                {
                    prodRow.NCM = objNota_Fiscal_Propria_Item.Produto.NCM;
                }
                else
                {
                    prodRow.NCM = "00";
                }

                prodRow.NVE = string.Empty;
                prodRow.EXTIPI = string.Empty;
                // Only the digits of the CFOP are sent. The same digits later decide the fuel
                // group and the import-tax group.
                prodRow.CFOP = Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CFOPP.ID);
                prodRow.uCom = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Unidade_Medida.ID);
                // Commercial quantity uses 4 decimals, unit value 10 and the line total 2, all
                // through Numeros.Formatar_Numero_SQL.
                prodRow.qCom = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Quantidade, 4);
                prodRow.vUnCom = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Valor_Unitario, 10);
                prodRow.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Total_Produto_Servico, 2);

                // CEST, indEscala, CNPJFab and cBenef are reduced through Texto.Pegar_Numeros, so
                // punctuation typed in the source values never reaches the row.
                prodRow.CEST = Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CEST);
                prodRow.indEscala = Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.indEscala);
                prodRow.CNPJFab = Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CNPJFab);
                prodRow.cBenef = Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.cBenef);

                if (objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    prodRow.cEANTrib = objNota_Fiscal_Propria_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    prodRow.cEANTrib = "SEM GTIN";
                }

                #region uTrib, qTrib, vUnTrib
                // Without a unit-conversion mask, the taxable unit, quantity and price equal the
                // commercial ones. With a mask, the quantity is converted by
                // Pegar_Quantidade_Total_Destino and the taxable price is recomputed from the line
                // total.
                if (objNota_Fiscal_Propria_Item.Mascara_Unidade == null)
                {
                    prodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Unidade_Medida.ID);
                    prodRow.qTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Quantidade, 4);
                    prodRow.vUnTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Valor_Unitario, 10);
                }
                else
                {
                    decimal dec_QuantidadeTributaria;
                    decimal dec_ValorUnitario;

                    dec_QuantidadeTributaria = objNota_Fiscal_Propria_Item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objNota_Fiscal_Propria_Item.Quantidade);

                    dec_ValorUnitario = 0;

                    if (dec_QuantidadeTributaria > 0)
                    {
                        // Taxable unit price = line total / converted quantity, rounded to 10
                        // places. Example: 120.00 over a converted quantity of 24 gives
                        // 5.0000000000. A converted quantity of 0 skips the division and leaves
                        // the price at 0.
                        dec_ValorUnitario = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / dec_QuantidadeTributaria, 10);
                    }

                    prodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Propria_Item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    prodRow.qTrib = Numeros.Formatar_Numero_SQL(dec_QuantidadeTributaria, 4);
                    prodRow.vUnTrib = Numeros.Formatar_Numero_SQL(dec_ValorUnitario, 10);
                }
                #endregion

                // indTot is "0" when the item is flagged not to enter the note total, and "1"
                // otherwise.
                if (objNota_Fiscal_Propria_Item.Item_Entra_Total_Nota == false)
                {
                    prodRow.indTot = "0";
                }
                else
                {
                    prodRow.indTot = "1";
                }

                if (string.IsNullOrWhiteSpace(PC) == false)
                {
                    // xPed is the first 15 characters of the customer order number, normalised.
                    prodRow.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(PC, 15));
                }
                else
                {
                    prodRow.xPed = string.Empty;
                }

                // The position in the customer order may be formatted with a per-customer
                // parameter named "NFE_nItemPed_MASK_CUST_" plus the client ID. With mask "000",
                // position "7" becomes "007". If conversion or formatting throws, the raw text is
                // used. With no client or no mask, the raw text is also used.
                if (string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente) == false)
                {
                    string mascara_prod;
                    mascara_prod = string.Empty;

                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        mascara_prod = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                        mascara_prod = clsParametro.Pegar(myConexao, mascara_prod, "").Valor;
                    }

                    if (string.IsNullOrWhiteSpace(mascara_prod) == false)
                    {
                        try
                        {
                            prodRow.nItemPed = Convert.ToInt32(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente).ToString(mascara_prod);
                        }
                        catch
                        {
                            prodRow.nItemPed = objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        prodRow.nItemPed = objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    prodRow.nItemPed = string.Empty;
                }

                try
                {
                    // A position whose digits amount to zero is cleared. Any exception from the
                    // conversion is swallowed and the value already assigned is kept.
                    if (Convert.ToInt32(Texto.Pegar_Numeros(prodRow.nItemPed)) == 0)
                    {
                        prodRow.nItemPed = string.Empty;
                    }
                }
                catch
                {
                }

                //Campo nFCI não pode ser todo zerado
                if (objNota_Fiscal_Propria_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    prodRow.nFCI = objNota_Fiscal_Propria_Item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    prodRow.nFCI = string.Empty;
                }

                prodRow.nRECOPI = string.Empty;

                // All four per-item charges start at a formatted zero, so an item that gets no
                // share still sends numeric values.
                prodRow.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                prodRow.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                prodRow.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                prodRow.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                // Freight proration. A single item takes the whole amount. Each earlier item gets
                // round(item total / Total_Quantidade_x_Unitario × Total_Frete, 2), summed in
                // frete. The last item gets Total_Frete minus that sum, so the shares add up
                // exactly. Example: 10.00 over items of 33.33, 33.33 and 33.34 gives 3.33, 3.33
                // and 3.34.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prodRow.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else if (TemItem < objNota_Fiscal.Itens.Count)
                    {
                        decTemp = 0;

                        // Math.Round on decimal defaults to midpoint-to-even, so a raw share of
                        // 0.125 rounds to 0.12. Any rounding drift lands on the last item's
                        // remainder.
                        decTemp = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2);

                        frete += decTemp;

                        prodRow.vFrete = Numeros.Formatar_Numero_SQL(decTemp, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && TemItem == objNota_Fiscal.Itens.Count)
                    {
                        decTemp = 0;
                        decTemp = objNota_Fiscal.Total_Frete - frete;
                        prodRow.vFrete = Numeros.Formatar_Numero_SQL(decTemp, 2);
                    }
                }
                else
                {
                    prodRow.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Insurance uses the same scheme with the seguro accumulator. Example: 1.00 over
                // three equal items gives 0.33, 0.33 and 1.00 − 0.66 = 0.34.
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prodRow.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else if (TemItem < objNota_Fiscal.Itens.Count)
                    {
                        decTemp = 0;

                        decTemp = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2);

                        seguro += decTemp;

                        prodRow.vSeg = Numeros.Formatar_Numero_SQL(decTemp, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && TemItem == objNota_Fiscal.Itens.Count)
                    {
                        decTemp = 0;
                        decTemp = objNota_Fiscal.Total_Seguro - seguro;
                        prodRow.vSeg = Numeros.Formatar_Numero_SQL(decTemp, 2);
                    }
                }
                else
                {
                    prodRow.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                }

                decimal decTemp2;
                decTemp2 = 0;

                // The discount share is computed into decTemp2 with the same single, earlier and
                // last rules, using the desconto accumulator. It is written to the row afterwards.
                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        decTemp2 = objNota_Fiscal.Total_Desconto;
                    }
                    else if (TemItem < objNota_Fiscal.Itens.Count)
                    {
                        decTemp2 = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2);

                        desconto += decTemp2;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && TemItem == objNota_Fiscal.Itens.Count)
                    {
                        decTemp2 = objNota_Fiscal.Total_Desconto - desconto;
                    }
                }

                // Only a positive share is written; a zero or negative discount share is sent as
                // 0. The Simples Nacional credit below reads this vDesc text back, so it must be
                // set before the ICMS switch.
                if (decTemp2 > 0)
                {
                    prodRow.vDesc = Numeros.Formatar_Numero_SQL(decTemp2, 2);
                }
                else
                {
                    prodRow.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Other accessory expenses follow the same proration, with the acessorias
                // accumulator holding the earlier rounded shares.
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prodRow.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else if (TemItem < objNota_Fiscal.Itens.Count)
                    {
                        decTemp = 0;

                        decTemp = Math.Round(objNota_Fiscal_Propria_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2);

                        acessorias += decTemp;

                        prodRow.vOutro = Numeros.Formatar_Numero_SQL(decTemp, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && TemItem == objNota_Fiscal.Itens.Count)
                    {
                        decTemp = 0;

                        decTemp = objNota_Fiscal.Total_Despesas_Acessorias - acessorias;

                        prodRow.vOutro = Numeros.Formatar_Numero_SQL(decTemp, 2);
                    }
                }
                else
                {
                    prodRow.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                }

                prodRow.detRow = detRow;
                // prod is added before the DI, detExport and comb rows, which are all children of
                // this prodRow.
                NewDataSet.prod.AddprodRow(prodRow);

                #region DI
                // One DI row per import declaration, with dates as "yyyy-MM-dd" and transport and
                // intermediation types as enum integers. UFTerceiro is empty when the declaration
                // has no acquirer state.
                foreach (clsNota_Fiscal_Propria_Item_DI objDI in objNota_Fiscal_Propria_Item.Declaracoes_Importacao)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.DIRow DIRow;
                    DIRow = NewDataSet.DI.NewDIRow();

                    DIRow.nDI = Pegar_Texto_Acertado(objDI.Numero);
                    DIRow.dDI = objDI.Data_Registro.ToString("yyyy-MM-dd");
                    DIRow.xLocDesemb = Pegar_Texto_Acertado(objDI.Local_Desembaraco);
                    DIRow.UFDesemb = Pegar_Texto_Acertado(objDI.UF_Desembaraco);
                    DIRow.dDesemb = objDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    DIRow.tpViaTransp = ((int)objDI.Via_Transporte).ToString();
                    DIRow.vAFRMM = Numeros.Formatar_Numero_SQL(objDI.Valor_AFRMM, 2);
                    DIRow.tpIntermedio = ((int)objDI.Tipo_Intermediacao).ToString();
                    DIRow.CNPJ = objDI.Adquirente_CNPJ;

                    if (objDI.Adquirente_UF != null)
                    {
                        DIRow.UFTerceiro = objDI.Adquirente_UF.Sigla;
                    }
                    else
                    {
                        DIRow.UFTerceiro = string.Empty;
                    }

                    DIRow.cExportador = Pegar_Texto_Acertado(objDI.Codigo_Exportador);

                    DIRow.prodRow = prodRow;

                    NewDataSet.DI.AddDIRow(DIRow);

                    // Each addition becomes an adi child of its DI. Number and sequence are
                    // formatted with 0 decimals, and the discount with 2.
                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objAdicao in objDI.Adicoes)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.adiRow adiRow;
                        adiRow = NewDataSet.adi.NewadiRow();

                        adiRow.nAdicao = Numeros.Formatar_Numero_SQL(objAdicao.Numero, 0);
                        adiRow.nSeqAdic = Numeros.Formatar_Numero_SQL(objAdicao.Sequencial, 0);
                        adiRow.cFabricante = Pegar_Texto_Acertado(objAdicao.Codigo_Fabricante);
                        adiRow.vDescDI = Numeros.Formatar_Numero_SQL(objAdicao.Valor_Desconto, 2);
                        adiRow.nDraw = Pegar_Texto_Acertado(objAdicao.Numero_Drawback);

                        adiRow.DIRow = DIRow;

                        NewDataSet.adi.AddadiRow(adiRow);
                    }
                }
                #endregion

                #region detExport
                // One detExport row per export entry. An exportInd child is added only when a
                // registration number is present; it carries the referenced access key and a
                // 2-decimal quantity.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objExp in objNota_Fiscal_Propria_Item.Informacoes_Exportacao)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.detExportRow detExportRow;
                    detExportRow = NewDataSet.detExport.NewdetExportRow();

                    detExportRow.nDraw = Pegar_Texto_Acertado(objExp.Numero_Drawback);
                    detExportRow.prodRow = prodRow;

                    NewDataSet.detExport.AdddetExportRow(detExportRow);

                    if (string.IsNullOrWhiteSpace(objExp.Numero_Registro_Exportacao) == false)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.exportIndRow exportIndRow;
                        exportIndRow = NewDataSet.exportInd.NewexportIndRow();

                        exportIndRow.nRE = objExp.Numero_Registro_Exportacao;
                        exportIndRow.chNFe = objExp.Chave_Acesso_Referenciada.Chave_Acesso;
                        exportIndRow.qExport = Numeros.Formatar_Numero_SQL(objExp.Quantidade_Exportado, 2);

                        exportIndRow.detExportRow = detExportRow;

                        NewDataSet.exportInd.AddexportIndRow(exportIndRow);
                    }
                }
                #endregion

                // Informação sobre combustíveis, conforme dados da ANP, para os CFOPs de combustíveis e lubrificantes.
                var codigosCFOPComb = new string[] { "1651", "1652", "1653", "1658", "1659", "1660", "1661", "1662", "1663", "1664",
                                                      "2651", "2652", "2653", "2658", "2659", "2660", "2661", "2662", "2663", "2664",
                                                      "3651", "3652", "3653",
                                                      "5651", "5652", "5653", "5654", "5655", "5656", "5657", "5658", "5659", "5660", "5661", "5662", "5663", "5664", "5665", "5666", "5667",
                                                      "6651", "6652", "6653", "6654", "6655", "6656", "6657", "6658", "6659", "6660", "6661", "6662", "6663", "6664", "6665", "6666", "6667",
                                                      "7651", "7654", "7667" };

                // The fuel group is added only when the item's CFOP digits appear in the list
                // above. The ANP code and description are copied when the product has one and left
                // empty otherwise. The percentage and value fields are always zero.
                if (codigosCFOPComb.Contains(Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CFOPP.ID)))
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.combRow combRow;
                    combRow = NewDataSet.comb.NewcombRow();

                    if (objNota_Fiscal_Propria_Item.Produto.Codigo_ANP != null)
                    {
                        combRow.cProdANP = objNota_Fiscal_Propria_Item.Produto.Codigo_ANP.ID;
                        combRow.descANP = objNota_Fiscal_Propria_Item.Produto.Codigo_ANP.Descricao;

                        if (objNota_Fiscal_Propria_Item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            combRow.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                        else
                        {
                            combRow.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        combRow.cProdANP = string.Empty;
                        combRow.descANP = string.Empty;
                        combRow.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                        combRow.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                        combRow.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                        combRow.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    combRow.CODIF = Numeros.Formatar_Numero_SQL(0, 2);
                    combRow.qTemp = Numeros.Formatar_Numero_SQL(0, 4);
                    // UFCons is the recipient's state abbreviation, taken from the same city
                    // object used for the recipient address.
                    combRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    combRow.prodRow = prodRow;

                    NewDataSet.comb.AddcombRow(combRow);
                }

                #region IMPOSTO DETALHES
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.impostoRow impostoRow;
                // One imposto row per item, linked to its det. Every tax group below (ICMS, IPI,
                // II, PIS, COFINS, their ST rows and ICMSUFDest) hangs from it.
                impostoRow = NewDataSet.imposto.NewimpostoRow();

                impostoRow.detRow = detRow;

                // The per-item transparency-law tax total is sent as 0 when it is not positive.
                if (objNota_Fiscal_Propria_Item.Lei_Transparencia_Valor_Total > 0.0M)
                {
                    impostoRow.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    impostoRow.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
                }

                NewDataSet.imposto.AddimpostoRow(impostoRow);

                #region ICMS v5.0
                string temp_orig;
                temp_orig = string.Empty;
                string temp_cst_icms;
                temp_cst_icms = string.Empty;
                string temp_cst_simples;
                temp_cst_simples = string.Empty;

                pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSRow ICMSRow;
                // The ICMS parent is always added. A code that matches no case in either switch
                // leaves it with no child group.
                ICMSRow = NewDataSet.ICMS.NewICMSRow();
                ICMSRow.impostoRow = impostoRow;

                NewDataSet.ICMS.AddICMSRow(ICMSRow);

                #region orig e cst
                // The origin falls back to "0" when the item has no origin code or its ID is
                // blank.
                if (objNota_Fiscal_Propria_Item.CST_ICMS_Origem != null && string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_ICMS_Origem.ID) == false)
                {
                    temp_orig = objNota_Fiscal_Propria_Item.CST_ICMS_Origem.ID;

                    if (temp_orig == string.Empty) { temp_orig = "0"; }
                }
                else
                {
                    temp_orig = "0";
                }

                temp_cst_icms = objNota_Fiscal_Propria_Item.CST_ICMS.ID;

                // CSOSN is taken only when present and non-blank; temp_cst_simples stays empty
                // otherwise.
                if (objNota_Fiscal_Propria_Item.CSOSN != null && string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CSOSN.ID) == false)
                {
                    temp_cst_simples = objNota_Fiscal_Propria_Item.CSOSN.ID;
                }

                // A Simples Nacional branch whose item has no CSOSN defaults to "101". Such items
                // therefore always produce a credit group.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional && string.IsNullOrWhiteSpace(temp_cst_simples) == true)
                {
                    temp_cst_simples = "101";
                }
                #endregion

                #region CST e CSOSN
                #region Regime Normal
                // The branch regime decides which code set applies. Any non-Simples regime uses
                // the CST switch and Simples uses the CSOSN switch, so each item gets exactly one
                // of the two families.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    switch (temp_cst_icms)
                    {
                        #region 00 - Tributada integralmente.
                        case "00":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS00Row ICMS00Row;
                            ICMS00Row = NewDataSet.ICMS00.NewICMS00Row();

                            ICMS00Row.orig = temp_orig;
                            ICMS00Row.CST = "00";
                            ICMS00Row.modBC = "0";
                            ICMS00Row.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                            ICMS00Row.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                            // vICMS is the item's ICMS_Valor minus its FCP, and FCP is reported
                            // separately. Example: ICMS_Valor 19.00 with vFCP 2.00 sends vICMS
                            // 17.00 and vFCP 2.00. The note total applies the same subtraction.
                            ICMS00Row.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                            ICMS00Row.pFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                            ICMS00Row.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS00Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS00.AddICMS00Row(ICMS00Row);
                            break;
                        #endregion
                        #region 10 - Tributada e com cobrança do ICMS por substituição tributária
                        case "10":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS10Row ICMS10Row;
                            ICMS10Row = NewDataSet.ICMS10.NewICMS10Row();

                            ICMS10Row.orig = temp_orig;
                            ICMS10Row.CST = "10";
                            ICMS10Row.modBC = "0";
                            ICMS10Row.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                            // In this group pICMS is ICMS_Aliquota minus ICMS_pFCP, so 20.00 with
                            // pFCP 2.00 is sent as 18.00.
                            ICMS10Row.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota - objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                            ICMS10Row.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                            ICMS10Row.vBCFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                            ICMS10Row.pFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                            ICMS10Row.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            // The ST part always uses modBCST "4", MVA from the item's IVA and no
                            // ST base reduction. The ST rate is the recipient state's internal
                            // ICMS rate, not an item value.
                            ICMS10Row.modBCST = "4";
                            ICMS10Row.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                            ICMS10Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS10Row.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                            ICMS10Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            ICMS10Row.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);

                            ICMS10Row.vBCFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                            ICMS10Row.pFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                            ICMS10Row.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                            ICMS10Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS10.AddICMS10Row(ICMS10Row);
                            break;
                        #endregion
                        #region 20 - Com redução da BC do ICMS.
                        case "20":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS20Row ICMS20Row;
                            ICMS20Row = NewDataSet.ICMS20.NewICMS20Row();

                            ICMS20Row.orig = temp_orig;
                            ICMS20Row.CST = "20";
                            ICMS20Row.modBC = "0";
                            // The base reduction comes from ICMS_Reducao_Aliquota. The
                            // desoneration value is sent with a fixed reason of 9.
                            ICMS20Row.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                            ICMS20Row.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                            ICMS20Row.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);

                            ICMS20Row.vBCFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                            ICMS20Row.pFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                            ICMS20Row.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS20Row.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);
                            ICMS20Row.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                            ICMS20Row.motDesICMS = (9).ToString();

                            ICMS20Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS20.AddICMS20Row(ICMS20Row);
                            break;
                        #endregion
                        #region 30 - Isenta ou não tributada e com cobrança do ICMS por substituição tributária.
                        case "30":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS30Row ICMS30Row;
                            ICMS30Row = NewDataSet.ICMS30.NewICMS30Row();

                            ICMS30Row.orig = temp_orig;
                            ICMS30Row.CST = "30";
                            ICMS30Row.modBCST = "4";
                            ICMS30Row.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                            ICMS30Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS30Row.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                            ICMS30Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            ICMS30Row.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);

                            ICMS30Row.vBCFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                            ICMS30Row.pFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                            ICMS30Row.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                            ICMS30Row.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                            ICMS30Row.motDesICMS = (9).ToString();

                            ICMS30Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS30.AddICMS30Row(ICMS30Row);
                            break;
                        #endregion
                        #region 40 - Isenta, 41 - não tributada, 50 - suspensão.
                        // CSTs 40, 41 and 50 share one group. The CST is passed through as
                        // received, together with the desoneration value and the fixed reason 9.
                        case "40":
                        case "41":
                        case "50":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS40Row ICMS40Row;
                            ICMS40Row = NewDataSet.ICMS40.NewICMS40Row();

                            ICMS40Row.orig = temp_orig;
                            ICMS40Row.CST = temp_cst_icms;

                            ICMS40Row.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                            ICMS40Row.motDesICMS = (9).ToString();

                            ICMS40Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS40.AddICMS40Row(ICMS40Row);
                            break;
                        #endregion
                        #region 51 - Diferimento
                        case "51":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS51Row ICMS51Row;
                            ICMS51Row = NewDataSet.ICMS51.NewICMS51Row();

                            ICMS51Row.orig = temp_orig;
                            ICMS51Row.CST = "51";
                            ICMS51Row.modBC = "0";
                            ICMS51Row.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                            ICMS51Row.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                            ICMS51Row.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                            // The deferral fields (operation ICMS, deferral percentage and
                            // deferred value) are always zero here; only the regular base, rate
                            // and value carry item data.
                            ICMS51Row.vICMSOp = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS51Row.pDif = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS51Row.vICMSDif = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS51Row.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS51Row.vBCFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                            ICMS51Row.pFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                            ICMS51Row.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS51Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS51.AddICMS51Row(ICMS51Row);
                            break;
                        #endregion
                        #region 60 - Com cobrança de ICMS por substituição tributária.
                        case "60":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS60Row ICMS60Row;
                            ICMS60Row = NewDataSet.ICMS60.NewICMS60Row();

                            ICMS60Row.orig = temp_orig;
                            ICMS60Row.CST = "60";
                            // The retained ST base, rate and value come from the item. The three
                            // retained-FCP fields are the literal "0", not a formatted decimal.
                            ICMS60Row.vBCSTRet = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCSTRet, 2);
                            ICMS60Row.pST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pST, 2);
                            ICMS60Row.vICMSSTRet = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vICMSSTRet, 2);

                            ICMS60Row.vBCFCPSTRet = "0";
                            ICMS60Row.pFCPSTRet = "0";
                            ICMS60Row.vFCPSTRet = "0";

                            ICMS60Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS60.AddICMS60Row(ICMS60Row);
                            break;
                        #endregion
                        #region 70 - Com redução de BC e cobrança do ICMS por substituição tributária.
                        case "70":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS70Row ICMS70Row;
                            ICMS70Row = NewDataSet.ICMS70.NewICMS70Row();

                            // Group 70 combines the base reduction of 20 with the ST block of 10.
                            // FCP and ST-FCP are reported separately, as in the other groups.
                            ICMS70Row.orig = temp_orig;
                            ICMS70Row.CST = "70";
                            ICMS70Row.modBC = "0";
                            ICMS70Row.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                            ICMS70Row.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                            ICMS70Row.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                            ICMS70Row.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS70Row.vBCFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                            ICMS70Row.pFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                            ICMS70Row.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS70Row.modBCST = "4";
                            ICMS70Row.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                            ICMS70Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS70Row.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                            ICMS70Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            ICMS70Row.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);

                            ICMS70Row.vBCFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                            ICMS70Row.pFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                            ICMS70Row.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                            ICMS70Row.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                            ICMS70Row.motDesICMS = (9).ToString();

                            ICMS70Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS70.AddICMS70Row(ICMS70Row);
                            break;
                        #endregion
                        #region 90 - Outras.
                        case "90":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS90Row ICMS90Row;
                            ICMS90Row = NewDataSet.ICMS90.NewICMS90Row();

                            // Group 90 sends every ICMS, FCP, ST and desoneration field from the
                            // item, using the same formulas as the specific groups.
                            ICMS90Row.orig = temp_orig;
                            ICMS90Row.CST = "90";
                            ICMS90Row.modBC = "0";
                            ICMS90Row.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);
                            ICMS90Row.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                            ICMS90Row.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                            ICMS90Row.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor - objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS90Row.vBCFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCP, 2);
                            ICMS90Row.pFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCP, 2);
                            ICMS90Row.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCP, 2);

                            ICMS90Row.modBCST = "4";
                            ICMS90Row.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                            ICMS90Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS90Row.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                            ICMS90Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            ICMS90Row.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);

                            ICMS90Row.vBCFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                            ICMS90Row.pFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                            ICMS90Row.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                            ICMS90Row.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor_Desoneracao, 2);
                            ICMS90Row.motDesICMS = (9).ToString();

                            ICMS90Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMS90.AddICMS90Row(ICMS90Row);
                            break;
                        #endregion
                        // Unlisted CSTs add no child group here.
                        default:
                            break;
                    }
                }
                #endregion
                #region Simples Nacional
                else if (temp_cst_simples != null)
                {
                    switch (temp_cst_simples)
                    {
                        #region 101 - Tributada pelo Simples Nacional com permissão de crédito.
                        case "101":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN101Row SN101Row;
                            SN101Row = NewDataSet.ICMSSN101.NewICMSSN101Row();

                            SN101Row.orig = temp_orig;
                            SN101Row.CSOSN = "101";
                            // The credit rate is the branch's Simples rate. The credit value is
                            // rate/100 × (item total − discount share), where the share is read
                            // back from prodRow.vDesc with English culture. Example: rate 2.50,
                            // total 200.00 and vDesc "10.00" give 0.025 × 190 = 4.75.
                            SN101Row.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            SN101Row.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100M * (objNota_Fiscal_Propria_Item.Total_Produto_Servico - System.Convert.ToDecimal(prodRow.vDesc,new System.Globalization.CultureInfo("en"))), 2);

                            SN101Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMSSN101.AddICMSSN101Row(SN101Row);
                            break;
                        #endregion
                        #region 102 - Tributada pelo Simples Nacional sem permissão de crédito.
                        // CSOSNs 102, 103, 300 and 400 share one group that carries only origin
                        // and code.
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN102Row SN102Row;
                            SN102Row = NewDataSet.ICMSSN102.NewICMSSN102Row();

                            SN102Row.orig = temp_orig;
                            SN102Row.CSOSN = temp_cst_simples;

                            SN102Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMSSN102.AddICMSSN102Row(SN102Row);
                            break;
                        #endregion
                        #region 201 - Tributada pelo Simples Nacional com permissão de crédito e com cobrança do ICMS por substituição tributária.
                        // 201 combines the ST block (MVA forced to 0 when IVA is not positive)
                        // with the same credit formula as 101.
                        case "201":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN201Row SN201Row;
                            SN201Row = NewDataSet.ICMSSN201.NewICMSSN201Row();

                            SN201Row.orig = temp_orig;
                            SN201Row.CSOSN = "201";

                            SN201Row.modBCST = "4";

                            if (objNota_Fiscal_Propria_Item.IVA > 0.0M)
                            {
                                SN201Row.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                            }
                            else
                            {
                                SN201Row.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            SN201Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            SN201Row.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                            SN201Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            SN201Row.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);

                            SN201Row.vBCFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                            SN201Row.pFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                            SN201Row.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                            SN201Row.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            SN201Row.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100M * (objNota_Fiscal_Propria_Item.Total_Produto_Servico - System.Convert.ToDecimal(prodRow.vDesc,new System.Globalization.CultureInfo("en"))), 2);

                            SN201Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMSSN201.AddICMSSN201Row(SN201Row);
                            break;
                        #endregion
                        #region 202 - Tributada pelo Simples Nacional sem permissão de crédito e com cobrança do ICMS por substituição tributária
                        // 202 and 203 share the ST block without any credit fields. The code is
                        // passed through as received.
                        case "202":
                        case "203":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN202Row SN202Row;
                            SN202Row = NewDataSet.ICMSSN202.NewICMSSN202Row();

                            SN202Row.orig = temp_orig;
                            SN202Row.CSOSN = temp_cst_simples;

                            SN202Row.modBCST = "4";

                            if (objNota_Fiscal_Propria_Item.IVA > 0.0M)
                            {
                                SN202Row.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                            }
                            else
                            {
                                SN202Row.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            SN202Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            SN202Row.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                            SN202Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            SN202Row.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);

                            SN202Row.vBCFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                            SN202Row.pFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                            SN202Row.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                            SN202Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMSSN202.AddICMSSN202Row(SN202Row);
                            break;
                        #endregion
                        #region 500 - ICMS cobrado anteriormente por substituição tributária (substituído) ou por antecipação.
                        case "500":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN500Row SN500Row;
                            SN500Row = NewDataSet.ICMSSN500.NewICMSSN500Row();

                            SN500Row.orig = temp_orig;
                            SN500Row.CSOSN = "500";
                            // 500 reports retained ST from the item. The three retained-FCP fields
                            // are fixed at "0", as in CST 60.
                            SN500Row.vBCSTRet = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCSTRet, 2);
                            SN500Row.pST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pST, 2);
                            SN500Row.vICMSSTRet = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vICMSSTRet, 2);

                            SN500Row.vBCFCPSTRet = "0";
                            SN500Row.pFCPSTRet = "0";
                            SN500Row.vFCPSTRet = "0";

                            SN500Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMSSN500.AddICMSSN500Row(SN500Row);
                            break;
                        #endregion
                        #region 900 - Outros.
                        case "900":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN900Row SN900Row;
                            SN900Row = NewDataSet.ICMSSN900.NewICMSSN900Row();

                            SN900Row.orig = temp_orig;
                            SN900Row.CSOSN = "900";
                            SN900Row.modBC = "0";
                            SN900Row.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_BC_Valor, 2);

                            if (objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota > 0.0M)
                            {
                                SN900Row.pRedBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                SN900Row.pRedBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            SN900Row.pICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Aliquota, 2);
                            // Unlike the regime-normal groups, 900 sends the full ICMS_Valor
                            // without subtracting FCP.
                            SN900Row.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_Valor, 2);

                            SN900Row.modBCST = "4";

                            if (objNota_Fiscal_Propria_Item.IVA > 0.0M)
                            {
                                SN900Row.pMVAST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IVA, 2);
                            }
                            else
                            {
                                SN900Row.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            SN900Row.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            SN900Row.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_BC_Valor, 2);
                            SN900Row.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            SN900Row.vICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_ST_Valor, 2);

                            SN900Row.vBCFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vBCFCPST, 2);
                            SN900Row.pFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_pFCPST, 2);
                            SN900Row.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_vFCPST, 2);

                            // The credit is computed only when both the item total and the branch
                            // Simples rate are positive. Otherwise both credit fields are the
                            // literal "0".
                            if (objNota_Fiscal_Propria_Item.Total_Produto_Servico > 0.0M && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0M)
                            {
                                SN900Row.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                SN900Row.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100M * (objNota_Fiscal_Propria_Item.Total_Produto_Servico - System.Convert.ToDecimal(prodRow.vDesc,new System.Globalization.CultureInfo("en"))), 2);
                            }
                            else
                            {
                                SN900Row.pCredSN = "0";
                                SN900Row.vCredICMSSN = "0";
                            }

                            SN900Row.ICMSRow = ICMSRow;
                            NewDataSet.ICMSSN900.AddICMSSN900Row(SN900Row);
                            break;
                        #endregion
                        default:
                            break;
                    }
                }
                #endregion
                #endregion
                #endregion

                #region IPI v5.0
                // IPI is never sent for model "65". For other models it is sent when the item has
                // a non-blank IPI CST or a positive IPI rate.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    if ((objNota_Fiscal_Propria_Item.CST_IPI != null && string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_IPI.ID) == false) || objNota_Fiscal_Propria_Item.IPI_Aliquota > 0)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPIRow IPIRow;
                        IPIRow = NewDataSet.IPI.NewIPIRow();

                        // Producer CNPJ and seal code are always empty and the seal quantity is
                        // zero; only cEnq and the CST-specific child vary.
                        IPIRow.CNPJProd = string.Empty;
                        IPIRow.cSelo = string.Empty;
                        IPIRow.qSelo = Numeros.Formatar_Numero_SQL(0, 2);

                        //Sem código de enquadramento informado, o campo cEnq é enviado como "999"
                        if (string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CENQ_IPI) == true)
                        {
                            IPIRow.cEnq = "999";
                        }
                        else
                        {
                            IPIRow.cEnq = objNota_Fiscal_Propria_Item.CENQ_IPI;
                        }

                        IPIRow.impostoRow = impostoRow;

                        NewDataSet.IPI.AddIPIRow(IPIRow);

                        string temp_CST_IPI;
                        temp_CST_IPI = string.Empty;

                        // A missing CST object defaults to "50"; otherwise the CST ID is used as
                        // stored.
                        if (objNota_Fiscal_Propria_Item.CST_IPI == null)
                        {
                            temp_CST_IPI = "50";
                        }
                        else
                        {
                            temp_CST_IPI = objNota_Fiscal_Propria_Item.CST_IPI.ID;
                        }

                        // Codes 00, 49, 50 and 99 produce an IPITrib group with values. Any other
                        // code produces an IPINT group with only the CST.
                        if (temp_CST_IPI == "00" || temp_CST_IPI == "49" || temp_CST_IPI == "50" || temp_CST_IPI == "99")
                        {
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPITribRow IPITribRow;
                            IPITribRow = NewDataSet.IPITrib.NewIPITribRow();

                            IPITribRow.CST = temp_CST_IPI;

                            // Base fallback: the item's IPI base when it is positive, else the
                            // item total when the rate is positive, else zero. Example: no base,
                            // rate 10, total 500.00 gives vBC 500.00, while vIPI still comes from
                            // IPI_Valor.
                            if (objNota_Fiscal_Propria_Item.IPI_BC_Valor > 0.0M)
                            {
                                IPITribRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_BC_Valor, 2);
                            }
                            else if (objNota_Fiscal_Propria_Item.IPI_Aliquota > 0.0M)
                            {
                                IPITribRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.Total_Produto_Servico, 2);
                            }
                            else
                            {
                                IPITribRow.vBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            IPITribRow.pIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_Aliquota, 2);
                            IPITribRow.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_Valor, 2);
                            IPITribRow.qUnid = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_qUnid, 2);
                            IPITribRow.vUnid = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.IPI_vUnid, 4);

                            IPITribRow.IPIRow = IPIRow;

                            NewDataSet.IPITrib.AddIPITribRow(IPITribRow);
                        }
                        else
                        {
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPINTRow IPINTRow;
                            IPINTRow = NewDataSet.IPINT.NewIPINTRow();

                            IPINTRow.CST = temp_CST_IPI;

                            IPINTRow.IPIRow = IPIRow;

                            NewDataSet.IPINT.AddIPINTRow(IPINTRow);
                        }
                    }
                }
                #endregion

                #region II v5.0
                bool blnTemTributo;
                blnTemTributo = false;

                // temp_cst_icms is reused to hold the CFOP digits. The ICMS switch has already
                // consumed the CST, so the variable has no other reader after this point.
                temp_cst_icms = Texto.Pegar_Numeros(objNota_Fiscal_Propria_Item.CFOPP.ID);

                // The import-tax group is sent when its base or value is positive. Otherwise it is
                // sent only for CFOPs starting with "3" that are not among the five listed.
                // Example: "3102" with zero values still gets a zeroed II group, while "3201" gets
                // none.
                if (objNota_Fiscal_Propria_Item.II_BC_Valor > 0 || objNota_Fiscal_Propria_Item.II_Valor > 0)
                {
                    blnTemTributo = true;
                }
                else
                {
                    if (Texto.Pegar_Esquerda(temp_cst_icms, 1) == "3")
                    {
                        if (temp_cst_icms == "3201" | temp_cst_icms == "3202" | temp_cst_icms == "3211" | temp_cst_icms == "3503" | temp_cst_icms == "3553")
                        {
                            blnTemTributo = false;
                        }
                        else
                        {
                            blnTemTributo = true;
                        }
                    }
                    else
                    {
                        blnTemTributo = false;
                    }
                }

                if (blnTemTributo == true)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.IIRow IIRow;
                    IIRow = NewDataSet.II.NewIIRow();

                    IIRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_BC_Valor, 2);
                    IIRow.vDespAdu = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_Valor_Despesas_Aduaneiras, 2);
                    IIRow.vII = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_Valor, 2);
                    IIRow.vIOF = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.II_Valor_IOF, 2);
                    // dec_Total_II is the one note total built from the items rather than from a
                    // note property. It becomes ICMSTot.vII.
                    dec_Total_II += objNota_Fiscal_Propria_Item.II_Valor;
                    IIRow.impostoRow = impostoRow;

                    NewDataSet.II.AddIIRow(IIRow);
                }
                #endregion

                #region PIS v5.0
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISRow PISRow;
                // The PIS parent is always added; exactly one of PISAliq, PISNT or PISOutr becomes
                // its child.
                PISRow = NewDataSet.PIS.NewPISRow();

                PISRow.impostoRow = impostoRow;
                NewDataSet.PIS.AddPISRow(PISRow);

                string temp_CST_PIS;
                temp_CST_PIS = string.Empty;

                // A missing or blank CST becomes "01" when the PIS value is positive, and "08"
                // otherwise.
                if (objNota_Fiscal_Propria_Item.CST_PIS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_PIS.ID) == true)
                {
                    if (objNota_Fiscal_Propria_Item.PIS_Valor > 0)
                    {
                        temp_CST_PIS = "01";
                    }
                    else
                    {
                        temp_CST_PIS = "08";
                    }
                }
                else
                {
                    temp_CST_PIS = objNota_Fiscal_Propria_Item.CST_PIS.ID;
                }

                // "01" and "02" go to the rate group, "04" through "09" to the non-taxed group
                // with only the CST, and any other code to PISOutr with base, rate and value.
                if (temp_CST_PIS == "01" || temp_CST_PIS == "02")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISAliqRow PISAliqRow;
                    PISAliqRow = NewDataSet.PISAliq.NewPISAliqRow();

                    PISAliqRow.CST = temp_CST_PIS;
                    PISAliqRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_BC_Valor, 2);
                    PISAliqRow.pPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Aliquota, 2);
                    PISAliqRow.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Valor, 2);

                    PISAliqRow.PISRow = PISRow;
                    NewDataSet.PISAliq.AddPISAliqRow(PISAliqRow);
                }
                else if (temp_CST_PIS == "04" | temp_CST_PIS == "05" | temp_CST_PIS == "06" | temp_CST_PIS == "07" | temp_CST_PIS == "08" | temp_CST_PIS == "09")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISNTRow PISNTRow;
                    PISNTRow = NewDataSet.PISNT.NewPISNTRow();

                    PISNTRow.CST = temp_CST_PIS;

                    PISNTRow.PISRow = PISRow;

                    NewDataSet.PISNT.AddPISNTRow(PISNTRow);
                }
                else
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISOutrRow PISOutrRow;
                    PISOutrRow = NewDataSet.PISOutr.NewPISOutrRow();

                    PISOutrRow.CST = temp_CST_PIS;
                    PISOutrRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_BC_Valor, 2);
                    PISOutrRow.pPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Aliquota, 2);
                    PISOutrRow.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Valor, 2);

                    PISOutrRow.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    PISOutrRow.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    PISOutrRow.PISRow = PISRow;

                    NewDataSet.PISOutr.AddPISOutrRow(PISOutrRow);
                }

                // CST "05" also adds a PISST group directly under imposto, beside the PISNT child.
                // It uses the regular PIS rate with the ST base and value.
                if (temp_CST_PIS == "05")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISSTRow PISSTRow;
                    PISSTRow = NewDataSet.PISST.NewPISSTRow();

                    PISSTRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PISST_vBC, 2);
                    PISSTRow.pPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PIS_Aliquota, 2);
                    PISSTRow.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.PISST_vPIS, 2);

                    PISSTRow.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    PISSTRow.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    PISSTRow.impostoRow = impostoRow;

                    NewDataSet.PISST.AddPISSTRow(PISSTRow);
                }
                #endregion

                #region COFINS v5.0
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSRow COFINSRow;
                // COFINS mirrors PIS exactly: the same default codes, the same three-way mapping
                // and the same extra ST group for "05".
                COFINSRow = NewDataSet.COFINS.NewCOFINSRow();

                COFINSRow.impostoRow = impostoRow;
                NewDataSet.COFINS.AddCOFINSRow(COFINSRow);

                string temp_CST_COFINS;
                temp_CST_COFINS = string.Empty;

                // A missing or blank CST becomes "01" when COFINS is positive, and "08" otherwise.
                if (objNota_Fiscal_Propria_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.CST_COFINS.ID) == true)
                {
                    if (objNota_Fiscal_Propria_Item.COFINS_Valor > 0)
                    {
                        temp_CST_COFINS = "01";
                    }
                    else
                    {
                        temp_CST_COFINS = "08";
                    }
                }
                else
                {
                    temp_CST_COFINS = objNota_Fiscal_Propria_Item.CST_COFINS.ID;
                }

                if (temp_CST_COFINS == "01" || temp_CST_COFINS == "02")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSAliqRow COFINSAliqRow;
                    COFINSAliqRow = NewDataSet.COFINSAliq.NewCOFINSAliqRow();

                    COFINSAliqRow.CST = temp_CST_COFINS;
                    COFINSAliqRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_BC_Valor, 2);
                    COFINSAliqRow.pCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Aliquota, 2);
                    COFINSAliqRow.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Valor, 2);

                    COFINSAliqRow.COFINSRow = COFINSRow;
                    NewDataSet.COFINSAliq.AddCOFINSAliqRow(COFINSAliqRow);
                }
                else if (temp_CST_COFINS == "04" | temp_CST_COFINS == "05" | temp_CST_COFINS == "06" | temp_CST_COFINS == "07" | temp_CST_COFINS == "08" | temp_CST_COFINS == "09")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSNTRow COFINSNTRow;
                    COFINSNTRow = NewDataSet.COFINSNT.NewCOFINSNTRow();

                    COFINSNTRow.CST = temp_CST_COFINS;

                    COFINSNTRow.COFINSRow = COFINSRow;
                    NewDataSet.COFINSNT.AddCOFINSNTRow(COFINSNTRow);
                }
                else
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSOutrRow COFINSOutrRow;
                    COFINSOutrRow = NewDataSet.COFINSOutr.NewCOFINSOutrRow();

                    COFINSOutrRow.CST = temp_CST_COFINS;
                    COFINSOutrRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_BC_Valor, 2);
                    COFINSOutrRow.pCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Aliquota, 2);
                    COFINSOutrRow.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Valor, 2);

                    COFINSOutrRow.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    COFINSOutrRow.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    COFINSOutrRow.COFINSRow = COFINSRow;

                    NewDataSet.COFINSOutr.AddCOFINSOutrRow(COFINSOutrRow);
                }

                // CST "05" adds COFINSST under imposto, using the regular COFINS rate with the ST
                // base and value.
                if (temp_CST_COFINS == "05")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSSTRow COFINSSTRow;
                    COFINSSTRow = NewDataSet.COFINSST.NewCOFINSSTRow();

                    COFINSSTRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINSST_vBC, 2);
                    COFINSSTRow.pCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINS_Aliquota, 2);
                    COFINSSTRow.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.COFINSST_vCOFINS, 2);

                    COFINSSTRow.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    COFINSSTRow.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    COFINSSTRow.impostoRow = impostoRow;

                    NewDataSet.COFINSST.AddCOFINSSTRow(COFINSSTRow);
                }
                #endregion

                #region DIFAL v3.10
                //1=Operação interna; 2=Operação interestadual
                //ICMSUFDest: partilha do ICMS entre a UF do destinatário e a UF do remetente
                //(operação interestadual com destino a consumidor final não contribuinte do ICMS)
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" && ideRow.idDest == "2" && ideRow.indFinal == "1" && NewDataSet.dest[0].indIEDest == "9")
                {
                    // The condition above needs model "55", interstate, final consumer and
                    // recipient indicator "9". dest[0] exists there because model "55" always adds
                    // dest. Within that case, the group is sent only when the remitting-state or
                    // destination-state share is positive.
                    if (objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFRemet > 0 || objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFDest > 0)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSUFDestRow ICMSUFDestRow;
                        ICMSUFDestRow = NewDataSet.ICMSUFDest.NewICMSUFDestRow();

                        // vBCFCPUFDest is filled from the same ICMS_DIFAL_vBCUFDest base as
                        // vBCUFDest.
                        ICMSUFDestRow.vBCFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vBCUFDest, 2);
                        ICMSUFDestRow.vBCUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vBCUFDest, 2);
                        ICMSUFDestRow.pFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pFCPUFDest, 2);
                        ICMSUFDestRow.pICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSUFDest, 2);
                        ICMSUFDestRow.pICMSInter = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSInter, 2);
                        ICMSUFDestRow.pICMSInterPart = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_pICMSInterPart, 2);
                        ICMSUFDestRow.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vFCPUFDest, 2);
                        ICMSUFDestRow.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFDest, 2);
                        ICMSUFDestRow.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Propria_Item.ICMS_DIFAL_vICMSUFRemet, 2);

                        ICMSUFDestRow.impostoRow = impostoRow;

                        NewDataSet.ICMSUFDest.AddICMSUFDestRow(ICMSUFDestRow);
                    }
                }
                #endregion

                #region infAdProd
                string txtTemp;
                // txtTemp collects the generated item notes: your-code, customer order and FCI.
                // The user's free text is added only at the end.
                txtTemp = string.Empty;

                string infAdProd_Final;
                infAdProd_Final = string.Empty;

                if (SeuCod != string.Empty)
                {
                    // The product code mask text is prefixed "SEU COD: " with a trailing space.
                    txtTemp = string.Format("SEU COD: {0} ", SeuCod);
                }

                if (PC != string.Empty)
                {
                    // NFE_PED_CLI_ANFAVEA "1" switches to a pipe-delimited layout: order number,
                    // then the position through Preencher_Zeros width 3, each followed by "|".
                    // Otherwise the text is readable. Example: SeuCod "A1", PC "P9", position "7"
                    // gives "SEU COD: A1 SEU PEDIDO: P9 / Item: 7".
                    if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        txtTemp = string.Format("{0}|{1}|", txtTemp, PC);

                        if (string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente) == false)
                        {
                            txtTemp = string.Format("{0}{1}|", txtTemp, Texto.Preencher_Zeros(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString(), 3));
                        }
                    }
                    else
                    {
                        txtTemp = string.Format("{0}SEU PEDIDO: {1} ", txtTemp, PC);

                        if (string.IsNullOrWhiteSpace(objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente) == false)
                        {
                            txtTemp = string.Format("{0}/ Item: {1}", txtTemp, objNota_Fiscal_Propria_Item.Posicao_Pedido_Compra_Cliente.ToString());
                        }
                    }
                }

                //Concatenar informações FCI
                if (objNota_Fiscal_Propria_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    txtTemp = string.Format("{0} [Resolucao do Senado Federal 13/12, FCI No. {1}]", txtTemp, objNota_Fiscal_Propria_Item.Numero_FCI.ToString());
                }

                // The user's NFE_infAdProd_Usuario text follows the generated text after one
                // space. The outer Trim removes the space when either part is empty.
                txtTemp = txtTemp.Trim();
                infAdProd_Final = string.Format("{0} {1}", txtTemp, objNota_Fiscal_Propria_Item.NFE_infAdProd_Usuario.Trim()).Trim();

                if (string.IsNullOrWhiteSpace(infAdProd_Final) == false)
                {
                    detRow.infAdProd = infAdProd_Final;
                }
                else
                {
                    detRow.infAdProd = string.Empty;
                }

                // Only the generated part, without the user text, is stored back on the item
                // through Atualizar_Informacao_Adicional_Item.
                objNota_Fiscal_Propria_Item.Atualizar_Informacao_Adicional_Item(txtTemp.Trim());
                #endregion
                #endregion

                // The increment happens after all proration checks, so the last item is seen with
                // TemItem equal to Itens.Count.
                TemItem += 1;
            }
            #endregion

            #region Total v5.0
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.totalRow totalRow;
            totalRow = NewDataSet.total.NewtotalRow();
            // total hangs from infNFe; ICMSTot and retTrib hang from this totalRow.
            totalRow.infNFeRow = infNFeRow;
            NewDataSet.total.AddtotalRow(totalRow);

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSTotRow ICMSTotRow;
            ICMSTotRow = NewDataSet.ICMSTot.NewICMSTotRow();
            // The note totals are copied from note-level properties, not summed from the item
            // rows; only vII comes from the loop. vICMS subtracts FCP the same way the item groups
            // do.
            ICMSTotRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            ICMSTotRow.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);
            ICMSTotRow.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
            ICMSTotRow.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            ICMSTotRow.vST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            ICMSTotRow.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            ICMSTotRow.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            ICMSTotRow.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            ICMSTotRow.vDesc = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
            ICMSTotRow.vII = Numeros.Formatar_Numero_SQL(dec_Total_II, 2);
            ICMSTotRow.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            ICMSTotRow.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            ICMSTotRow.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            ICMSTotRow.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            ICMSTotRow.vNF = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
            {
                ICMSTotRow.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                ICMSTotRow.vTotTrib = Numeros.Formatar_Numero_SQL(0, 2);
            }

            ICMSTotRow.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            ICMSTotRow.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            ICMSTotRow.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);
            ICMSTotRow.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
            ICMSTotRow.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
            // Retained ST-FCP and returned IPI totals are always zero.
            ICMSTotRow.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
            ICMSTotRow.vIPIDevol = Numeros.Formatar_Numero_SQL(0, 2);

            ICMSTotRow.totalRow = totalRow;
            NewDataSet.ICMSTot.AddICMSTotRow(ICMSTotRow);

            // retTrib is added only when at least one of the seven withheld columns from the
            // procedure row is positive. The non-short-circuit "|" converts all seven before
            // deciding.
            if (Convert.ToDecimal(dr["fiou_pis_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(dr["fiou_cofins_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(dr["fiou_csll_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte_bc"]) > 0
                | Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte_bc"]) > 0
                | Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte"]) > 0)
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.retTribRow retTribRow;
                retTribRow = NewDataSet.retTrib.NewretTribRow();

                if (Convert.ToDecimal(dr["fiou_pis_valor_retido_fonte"]) > 0)
                {
                    // Each withheld field is written when positive and as a formatted zero
                    // otherwise, so every column of the group is filled.
                    retTribRow.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_pis_valor_retido_fonte"]), 2);
                }
                else
                {
                    retTribRow.vRetPIS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_cofins_valor_retido_fonte"]) > 0)
                {
                    retTribRow.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_cofins_valor_retido_fonte"]), 2);
                }
                else
                {
                    retTribRow.vRetCOFINS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_csll_valor_retido_fonte"]) > 0)
                {
                    retTribRow.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_csll_valor_retido_fonte"]), 2);
                }
                else
                {
                    retTribRow.vRetCSLL = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                {
                    retTribRow.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    retTribRow.vBCIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte"]) > 0)
                {
                    retTribRow.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_irrf_valor_retido_fonte"]), 2);
                }
                else
                {
                    retTribRow.vIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte_bc"]) > 0)
                {
                    retTribRow.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    retTribRow.vBCRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte"]) > 0)
                {
                    retTribRow.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(dr["fiou_prev_valor_retido_fonte"]), 2);
                }
                else
                {
                    retTribRow.vRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }

                retTribRow.totalRow = totalRow;

                NewDataSet.retTrib.AddretTribRow(retTribRow);
            }

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.transpRow transpRow;
            transpRow = NewDataSet.transp.NewtranspRow();

            // Model "55" maps the freight enum to "0", "1", "2", "3", "4" or "9", and any
            // unmatched value also becomes "9". Model "65" is always "9". Other models leave
            // modFrete unset.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    transpRow.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    transpRow.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    transpRow.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                {
                    transpRow.modFrete = "3";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                {
                    transpRow.modFrete = "4";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    transpRow.modFrete = "9";
                }
                else
                {
                    transpRow.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                transpRow.modFrete = "9";
            }

            // The wagon and ferry identifiers are always empty.
            transpRow.vagao = string.Empty;
            transpRow.balsa = string.Empty;

            transpRow.infNFeRow = infNFeRow;

            NewDataSet.transp.AddtranspRow(transpRow);

            // The carrier group needs a Transportadora and a model other than "65", yet all of its
            // data is read from objNota_Fiscal.Transporte.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.transportaRow transportaRow;
                transportaRow = NewDataSet.transporta.NewtransportaRow();

                // A legal entity sends its CNPJ and a natural person its CPF. Any other person
                // type sends both empty.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    transportaRow.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    transportaRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    transportaRow.CNPJ = string.Empty;
                    transportaRow.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    transportaRow.CNPJ = string.Empty;
                    transportaRow.CPF = string.Empty;
                }

                transportaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                // The carrier IE, as digits only, is sent just for legal entities.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    transportaRow.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    transportaRow.IE = string.Empty;
                }

                if (string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo) == false)
                {
                    // The full address is normalised, cut to its first 60 characters and trimmed.
                    transportaRow.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    transportaRow.xEnder = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome) == false)
                {
                    transportaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    transportaRow.xMun = string.Empty;
                }

                // The state is written only when the city exists and its UF abbreviation is
                // non-blank; the null-conditional keeps a missing UF from being dereferenced.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla) == false)
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        transportaRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    transportaRow.UF = string.Empty;
                }

                transportaRow.transpRow = transpRow;
                NewDataSet.transporta.AddtransportaRow(transportaRow);
            }

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.veicTranspRow veicTranspRow;
            veicTranspRow = NewDataSet.veicTransp.NewveicTranspRow();

            // Hyphens and spaces are removed before Texto.Pegar_Direita with length 7 is applied,
            // and the result is upper-cased. For example, "abc-1234" loses its hyphen and is sent
            // as "ABC1234".
            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa) == false
                && Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
            {
                veicTranspRow.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();

                if (string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla) == false)
                {
                    // The vehicle UF is normalised when present and empty otherwise; RNTC is
                    // copied unchanged.
                    veicTranspRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                }
                else
                {
                    veicTranspRow.UF = string.Empty;
                }

                veicTranspRow.RNTC = objNota_Fiscal.Transporte.RNTC;

                veicTranspRow.transpRow = transpRow;

                NewDataSet.veicTransp.AddveicTranspRow(veicTranspRow);
            }

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.volRow volRow;
            volRow = NewDataSet.vol.NewvolRow();

            // Each non-empty volume value sets blnInformarVol. The row is attached and added only
            // when at least one was set, so an empty volume group is never sent.
            bool blnInformarVol;
            blnInformarVol = false;

            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0M)
            {
                // A positive quantity goes through Convert.ToInt64 and is sent with 0 decimals.
                // Weights use 3 decimals.
                volRow.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                blnInformarVol = true;
            }
            else
            {
                volRow.qVol = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie) == false)
            {
                volRow.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                blnInformarVol = true;
            }
            else
            {
                volRow.esp = string.Empty;
            }

            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca) == false)
            {
                volRow.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                blnInformarVol = true;
            }
            else
            {
                volRow.marca = string.Empty;
            }

            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros) == false)
            {
                volRow.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                blnInformarVol = true;
            }
            else
            {
                volRow.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                volRow.pesoL = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                blnInformarVol = true;
            }
            else
            {
                volRow.pesoL = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                volRow.pesoB = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                blnInformarVol = true;
            }
            else
            {
                volRow.pesoB = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (blnInformarVol == true)
            {
                volRow.transpRow = transpRow;

                NewDataSet.vol.AddvolRow(volRow);
            }

            // Billing exists only for non-"65" notes with receivable titles. Titles that originate
            // from a renegotiation are skipped.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.cobrRow cobrRow;
                cobrRow = NewDataSet.cobr.NewcobrRow();

                cobrRow.infNFeRow = infNFeRow;

                NewDataSet.cobr.AddcobrRow(cobrRow);

                decimal dec_Total_cobr;
                dec_Total_cobr = 0;

                int nItemCobranca = 1;

                foreach (clsTitulo_Receber objItemCobranca in objNota_Fiscal.Titulos_Receber)
                {
                    if (objItemCobranca.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.dupRow dupRow;
                        dupRow = NewDataSet.dup.NewdupRow();
                        // nDup counts only the titles actually written, through Preencher_Zeros
                        // width 3, so skipped renegotiated titles leave no gaps in the numbering.
                        dupRow.nDup = CALTARIX.Funcoes.Texto.Preencher_Zeros(nItemCobranca.ToString(), 3);
                        dupRow.dVenc = objItemCobranca.Vencimento_Original.ToString("yyyy-MM-dd");
                        dupRow.vDup = Numeros.Formatar_Numero_SQL(objItemCobranca.Valor_Emissao, 2);
                        dec_Total_cobr += objItemCobranca.Valor_Emissao;
                        dupRow.cobrRow = cobrRow;

                        NewDataSet.dup.AdddupRow(dupRow);

                        nItemCobranca++;
                    }
                }

                // fat is added only when the duplicate total is positive. Original and net values
                // are equal, the discount is zero, and nFat is the note number as stored.
                if (dec_Total_cobr > 0)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.fatRow fatRow;
                    fatRow = NewDataSet.fat.NewfatRow();

                    fatRow.nFat = objNota_Fiscal.Numero;
                    fatRow.vOrig = Numeros.Formatar_Numero_SQL(dec_Total_cobr, 2);
                    fatRow.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                    fatRow.vLiq = Numeros.Formatar_Numero_SQL(dec_Total_cobr, 2);
                    fatRow.cobrRow = cobrRow;

                    NewDataSet.fat.AddfatRow(fatRow);
                }
            }

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.pagRow pagRow;
            pagRow = NewDataSet.pag.NewpagRow();

            #region vTroco v3.10
            // The change amount is always zero.
            pagRow.vTroco = Numeros.Formatar_Numero_SQL(0, 2);
            #endregion

            pagRow.infNFeRow = infNFeRow;

            NewDataSet.pag.AddpagRow(pagRow);

            #region detPag v5.0
            // One detPag per title with no renegotiation destinations. indPag comes from the
            // note's payment indicator and is left empty when that indicator is Outros. tPag comes
            // from the title's payment type, or is "99" when it has none.
            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    if (objTitulo_Receber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.detPagRow detPagRow;
                        detPagRow = NewDataSet.detPag.NewdetPagRow();

                        // CAMPO: indPag
                        if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        {
                            detPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        }
                        else
                        {
                            detPagRow.indPag = string.Empty;
                        }

                        // CAMPO: tPag
                        if (objTitulo_Receber.Tipo_Pagamento != null)
                        {
                            detPagRow.tPag = Texto.Preencher_Zeros(((int)objTitulo_Receber.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                        }
                        else
                        {
                            detPagRow.tPag = "99";
                        }

                        // CAMPO: vPag
                        detPagRow.vPag = Numeros.Formatar_Numero_SQL(objTitulo_Receber.Valor_Emissao, 2);

                        detPagRow.pagRow = pagRow;

                        NewDataSet.detPag.AdddetPagRow(detPagRow);
                    }
                }

                // When every title was renegotiated and nothing was written, one fallback detPag
                // is added with tPag "99" and the whole Total_Nota.
                if (NewDataSet.detPag.Count == 0)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.detPagRow detPagRow;
                    detPagRow = NewDataSet.detPag.NewdetPagRow();

                    // CAMPO: indPag
                    if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        detPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                    {
                        detPagRow.indPag = string.Empty;
                    }

                    // CAMPO: tPag
                    detPagRow.tPag = "99";

                    // CAMPO: vPag
                    detPagRow.vPag = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

                    detPagRow.pagRow = pagRow;

                    NewDataSet.detPag.AdddetPagRow(detPagRow);
                }
            }
            else
            {
                // A note with no titles gets a single detPag with tPag "90", value 0 and no
                // indPag.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.detPagRow detPagRow;
                detPagRow = NewDataSet.detPag.NewdetPagRow();

                detPagRow.indPag = string.Empty;
                detPagRow.tPag = "90";
                detPagRow.vPag = Numeros.Formatar_Numero_SQL(0, 2);

                detPagRow.pagRow = pagRow;

                NewDataSet.detPag.AdddetPagRow(detPagRow);
            }
            #endregion

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.infAdicRow infAdicRow;
            infAdicRow = NewDataSet.infAdic.NewinfAdicRow();

            string infCpl;
            infCpl = string.Empty;

            // infCpl is built in a fixed order: observations, our order, customer order,
            // transparency-law text, then DIFAL text. Each later part is joined with a space.
            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes) == false)
            {
                infCpl = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            #region Nosso Pedido no Corpo
            // Our order number is appended as "[NOSSO PEDIDO:x]" only when NFE_NOSSO_PEDIDO_CORPO
            // is "1" for the branch.
            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido) == false)
            {
                if (infCpl != string.Empty)
                {
                    infCpl = string.Format("{0} [NOSSO PEDIDO:{1}]", infCpl, objNota_Fiscal.Nosso_Pedido);
                }
                else
                {
                    infCpl = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                }
            }
            #endregion

            #region PEDIDO CLIENTE NO CORPO
            // The customer order is appended as "[SEU PEDIDO:x]" when NFE_PEDIDO_CLIENTE_CORPO is
            // "1". The same Pedido_Cliente also feeds the compra group further down.
            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente) == false)
            {
                if (infCpl != string.Empty)
                {
                    infCpl = string.Format("{0} [SEU PEDIDO:{1}]", infCpl, objNota_Fiscal.Pedido_Cliente);
                }
                else
                {
                    infCpl = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                }
            }
            #endregion

            #region Lei Transparencia
            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia) == false)
            {
                // The transparency-law text is appended after a single space.
                infCpl = string.Format("{0} {1}", infCpl, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }
            #endregion

            #region DIFAL
            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL) == false)
            {
                infCpl = string.Format("{0} {1}", infCpl, objNota_Fiscal.Observacoes_DIFAL);
            }
            #endregion

            // The whole assembled text is normalised again through Pegar_Texto_Acertado. A
            // whitespace-only result is sent as empty.
            if (string.IsNullOrWhiteSpace(infCpl) == false)
            {
                infAdicRow.infCpl = Pegar_Texto_Acertado(infCpl);
            }
            else
            {
                infAdicRow.infCpl = string.Empty;
            }

            // The tax-authority information field is always empty.
            infAdicRow.infAdFisco = string.Empty;

            infAdicRow.infNFeRow = infNFeRow;
            NewDataSet.infAdic.AddinfAdicRow(infAdicRow);

            // The export group is added when a boarding state is set. xLocDespacho is always
            // empty.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla) == false)
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.exportaRow exportaRow;
                exportaRow = NewDataSet.exporta.NewexportaRow();

                exportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                exportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                exportaRow.xLocDespacho = string.Empty;

                exportaRow.infNFeRow = infNFeRow;

                NewDataSet.exporta.AddexportaRow(exportaRow);
            }

            if (string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente) == false)
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.compraRow compraRow;
                compraRow = NewDataSet.compra.NewcompraRow();

                compraRow.xNEmp = string.Empty;
                // The purchase group carries the customer order trimmed, cut to its first 60
                // characters and trimmed again. Commitment and contract fields are empty.
                compraRow.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                compraRow.xCont = string.Empty;

                compraRow.infNFeRow = infNFeRow;

                NewDataSet.compra.AddcompraRow(compraRow);
            }
            #endregion

            // The dataset reaches the caller only after every group has been built.
            dsNFe_400_pl_009_V4_NT_2016_002_v1_50 = NewDataSet;

            return true;
        }
    }
}
