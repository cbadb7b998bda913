/*
 * Builds a typed pl_009_V4_NT_2016_002_v1_50 dataset that holds one NF-e 4.00 invoice of model 55
 * or 65, taking its values from a clsNota_Fiscal_Propria object, one base row returned by a stored
 * procedure and several parameters read through clsParametro. Control runs top-down through the
 * invoice hierarchy: root and infNFe, then ide, references, emitter, recipient, delivery and
 * authorized XML access, then one pass per item for product, import, export, fuel and tax groups,
 * and finally totals, withheld taxes, transport, billing, payment, additional data, export and
 * purchase. Every child row is linked to a parent row that was already created, so the order of
 * creation follows the nesting. Running sums kept across the item loop split freight, insurance,
 * discount and other costs among the items and add up the import tax. The method also changes the
 * item objects, clearing description masks and storing the generated additional text on each item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using EVRANO;
using EVRANO.ConexaoSqlClient.Schemas;
using EVRANO.Funcoes;
using EVRANO.Funcoes.Criptografia;
using EVRANO.Funcoes.SOAP;
using EVRANO.Funcoes.SOAP.Ambientes_Nacionais;
using BriveVan.Attributes;
using BriveVan.Funcoes;
using BriveVan.Funcoes.Arquivo_Sintegra;
using BriveVan.Funcoes.Certificado_Digital;
using BriveVan.Objetos.Logistica_e_Transporte;
using BriveVan.Objetos.NFe_Arquivos;
using BriveVan.Objetos.NFe_Arquivos.Erros_TXT;
using BriveVan.Objetos.NFe_Arquivos.Layout_multi_v3_10;
using BriveVan.Objetos.NFe_Arquivos.Layout_v2_00;
using BriveVan.Objetos.NFe_Arquivos.Layout_v3_10;
using BriveVan.Objetos.NFe_Consulta;
using BriveVan.Objetos.NFe_Financeiro;
using BriveVan.Objetos.NFe_Logistica;
using BriveVan.Objetos.NFe_SAT;
using BriveVan.Objetos.NFe_Problemas;
using BriveVan.Objetos.NFe_Processamento;
using BriveVan.Objetos.NFe_Processamento.Aguardando_Envio;
using BriveVan.Objetos.NFe_Processamento.Erros;
using BriveVan.Objetos.NFe_Processamento.Resultado;
using BriveVan.Objetos.NFe_Retorno;
using BriveVan.Objetos.NFSe;
using BriveVan.Objetos.NFe;
using BriveVan.Objetos.Patrimonio;
using BriveVan.Objetos.Producao;
using BriveVan.Objetos.Relatorios.LeiTransparencia;
using BriveVan.Objetos.SPEDFiscal;
using BriveVan.Objetos.SPEDFiscal.SPEDFiscal_Registros;
using BriveVan.Objetos.Vendas;
using BriveVan.Servico.Windows;
using pl_001;
using pl_003;
using pl_004c;
using Schemes;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Builds the typed dataset for one invoice (NF-e model 55 or NFC-e model 65) from the note
        /// and its base row. It returns false, with both out values null, when the stored procedure
        /// finds no row for the note key. Otherwise it returns true, with the dataset and the
        /// access key that its Id, cNF and cDV were built from. Child rows are tied to their
        /// parents through the typed relation properties (infNFeRow, ideRow, prodRow and so on), so
        /// every child must be linked to a parent that has already been added.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_009_V4_NT_2016_002_v1_50(clsNota_Fiscal_Propria objNota_Fiscal, out pl_009_V4_NT_2016_002_v1_50.NewDataSet dsNFe_400_pl_009_V4_NT_2016_002_v1_50, out clsChave_Acesso objChave_Acesso)
        {
            // dbl_Fracionado is shared by the freight, insurance and other-costs splits in the
            // item loop. Each block overwrites it just before writing it into the product row, so
            // its value only means something right after it is set. The discount split keeps its
            // own per-item variable, dbl_vDesc, instead.
            Double dbl_Fracionado = 0;

            // The stored procedure is chosen by a fixed name and returns the base data for the
            // note. Its first table supplies the operation description used for natOp and the
            // seven withheld-tax columns that are read near the end of the method.
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009_V4_NT_2016_002_v1_50");
            // The note key is passed as a VarChar under the name @fiou_pkey, and the remaining
            // argument is passed through as false.
            objSP.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Pkey, false);
            // Running the procedure with DataSet as the return type fills objSP.Retorno_DataSet,
            // which is read just below, first for the empty check and then for the base row.
            this.myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The time-zone parameter is read with the overload that takes no branch, so one value
            // serves every branch on this connection. An absent parameter falls back to the empty
            // default, and the value is trimmed before it is tested.
            string stTime_Zone = BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_TIME_ZONE", "").Valor.Trim();

            // Only a non-blank value is turned into an offset suffix. A blank one keeps the empty
            // string, which sends every timestamp below (dhEmi, dhSaiEnt and dhCont) down the
            // "zzz" path.
            if (!string.IsNullOrWhiteSpace(stTime_Zone))
            {
                // Because the sign is dropped and a minus is always written, both "3" and "-3"
                // give "-03:00". A text such as "-3.5" or "BRT" makes int.Parse throw a
                // FormatException, which sends control into the catch.
                try
                {
                    // The parameter holds an hour offset whose absolute value builds the
                    // suffix. Example: "-3" becomes "-03:00". If parsing fails, the value is
                    // cleared and the timestamps fall back to the machine offset through "zzz".
                    stTime_Zone = string.Format("-0{0}:00", Math.Abs(int.Parse(stTime_Zone)));
                }
                catch
                {
                    // Clearing the value here means that the later IsNullOrWhiteSpace checks treat
                    // the parameter as not set, exactly as if it had been blank in the first
                    // place.
                    stTime_Zone = string.Empty;
                }
            }

            // The parameter read above happens before this check, but no dataset or key has been
            // built yet. Callers must test the return value before using either out value, because
            // both are null on this path.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009_V4_NT_2016_002_v1_50 = null;
                objChave_Acesso = null;
                return false;
            }

            // Only the first row of the first table is used, and any further rows are ignored. The
            // row stays reachable through arrRow_Base after the procedure object is dropped, and
            // it is read again for the withheld taxes after the item loop.
            DataRow arrRow_Base = objSP.Retorno_DataSet.Tables[0].Rows[0];
            // The procedure object is not needed any more once the base row is held in
            // arrRow_Base.
            objSP = null;

            // The access key must exist before the infNFe Id, cNF and cDV are filled, because all
            // three come from it.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // All the tables filled below belong to this one dataset instance. It is assigned to
            // the out parameter only at the end, after every block has been added.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet NFe_400_pl_009_V4_NT_2016_002_v1_50 = new pl_009_V4_NT_2016_002_v1_50.NewDataSet();

            // The NFe row is the root of the hierarchy and has no parent, so it is created and
            // added first, and infNFe links to it next.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFeRow NFe_400_pl_009_V4_NT_2016_002_v1_50_NFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.NFe.NewNFeRow();
            NFe_400_pl_009_V4_NT_2016_002_v1_50.NFe.AddNFeRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_NFeRow);

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.infNFeRow NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.infNFe.NewinfNFeRow();
            // The layout version is always "4.00", whatever the series or model of the note.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow.versao = "4.00";
            // The Id is the prefix "NFe" followed by the access key text exactly as the key object
            // returns it, so Id and cNF and cDV below all come from the same key.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            // infNFe is tied to the root through the typed relation before it is added. Every
            // later top-level group, such as emit, dest, det, total and transp, links to this
            // infNFe row.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow.NFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_NFeRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.infNFe.AddinfNFeRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow);

            // The ide row is filled field by field and is attached to infNFe only after the
            // contingency fields are set, further down. Its idDest and indFinal values are read
            // again inside the item loop for the DIFAL check.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ideRow NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.ide.NewideRow();

            // cUF comes from the UF of the issuing branch's city, not from the recipient's
            // address.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            // cNF is the numeric code held in the access key generated above, so the key and the
            // ide group always agree.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.cNF = objChave_Acesso.Codigo_Numerico;
            // natOp is the base row's fiou_clas_desc, passed through Pegar_Texto_Acertado, cut to
            // 60 characters and then trimmed, so any trailing spaces inside the first 60
            // characters are removed as well.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.natOp = EVRANO.Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(arrRow_Base["fiou_clas_desc"].ToString()), 60).Trim();
            // mod is the series model ID as stored. The "55" and "65" comparisons throughout the
            // method test this same value.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;

            // Converting to Int16 and back drops leading zeros, so a series "001" becomes "1". A
            // non-numeric series throws a FormatException and a value above 32767 throws an
            // OverflowException, and either one ends the method.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // nNF also loses its leading zeros through the Int64 round trip, for example "000123"
            // becomes "123".
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();

            // With no configured offset, the "zzz" specifier appends the offset of the machine's
            // local time zone in the form "-03:00".
            if (string.IsNullOrWhiteSpace(stTime_Zone))
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // With a configured offset, the date is formatted without a zone and the suffix is
                // concatenated. Example: a time of 14:05:00 is written as "...T14:05:00" followed
                // by "-03:00".
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), stTime_Zone);
            }

            // dhSaiEnt is filled only for model 55 and only when an exit date is set. Model 65
            // always gets it empty.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // DateTime.MinValue stands for an unset exit date. In that case dhSaiEnt is never
                // assigned on a model 55 note.
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(stTime_Zone))
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), stTime_Zone);
                    }
                }
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhSaiEnt = string.Empty;
            }

            // Only an exit movement gives tpNF "1". Every other movement type is written as an
            // entry, "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpNF = "1";
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpNF = "0";
            }


            // "EX" marks a foreign recipient and gives idDest 3. Otherwise the recipient's UF is
            // compared with the branch's UF: the same UF gives 1, a different one gives 2.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.idDest = "3";
            else
            {
                // The two UF abbreviations are compared as stored. Example: a branch in "SP" with
                // a recipient in "SP" gives "1", and a recipient in "RJ" gives "2".
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.idDest = "1";
                else
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.idDest = "2";
                    else
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.idDest = string.Empty;
                }
            }



            // cMunFG, the municipality of the taxable event, is the branch city's IBGE code, the
            // same value later written as the emitter address municipality.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // Model 55 writes the series' DANFE print format as its enum number.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpImp = "4";
            else
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

            // The series is compared as the exact text "900". When it matches, tpEmis is forced to
            // "3", whatever the note's own emission type is.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpEmis = "3";
            else
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

            // An emission type of empty or 0 defaults to "1". Series 900 forces "3" before this
            // check.
            if (NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpEmis == "" || NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpEmis == "0")
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpEmis = "1";

            // cDV is the check digit taken from the same key that gave the Id and cNF.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.cDV = objChave_Acesso.Digito_Verificador.ToString();

            // tpAmb is the environment enum cast to its number. The check below keeps it within
            // the two accepted values.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();
            // Any environment value other than 1 or 2 is sent as "1".
            if (NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpAmb != "1" && NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpAmb != "2")
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.tpAmb = "1";

            // An unknown purpose falls back to finNFe "1". Every other purpose is written as its
            // enum number.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.finNFe = ((int)1).ToString();
            else
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

            // indFinal is the consumer indicator's enum number. The DIFAL check in the item loop
            // compares it with "1", so that check depends on this numbering.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();

            // indPres is the buyer presence enum cast to its number.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();

            // procEmi is always "0".
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.procEmi = "0";

            // verProc is a fixed text written on every note, whatever the branch or model.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.verProc = "VALNOTRA 6.0 ATMOS";

            // Only Normal emission clears the contingency time and the justification. Every other
            // emission type records the server time and a fixed justification text.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhCont = string.Empty;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.xJust = string.Empty;
            }
            else
            {
                // The contingency time comes from the database server clock through the
                // connection, not from the local machine, and then gets the same offset rule as
                // dhEmi.
                DateTime dtmServidor = this.myConexao.Pegar_Data_Servidor();

                if (string.IsNullOrWhiteSpace(stTime_Zone))
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhCont = dtmServidor.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhCont = string.Format("{0}{1}", dtmServidor.ToString("yyyy-MM-ddTHH:mm:ss"), stTime_Zone);
                }

                // The justification is a fixed sentence, the same for every contingency emission
                // type.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // Series 900 overrides any contingency time and justification set above, with the
            // same offset rule.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                // When series 900 also has a non-Normal emission type, the server clock is read a
                // second time here and this value replaces the one set above.
                DateTime dtmServidor = this.myConexao.Pegar_Data_Servidor();

                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.dhCont = string.IsNullOrWhiteSpace(stTime_Zone) ? dtmServidor.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", dtmServidor.ToString("yyyy-MM-ddTHH:mm:ss"), stTime_Zone);

                NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // The ide row is attached to infNFe only now, after all its fields are set. The NFref
            // rows built below link to it.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.ide.AddideRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow);

            // Each referenced note is checked in this order: own note, third-party note, then a
            // manually typed key. Only the first branch that matches is used.
            foreach (clsNota_Fiscal_Referenciada objNota_Fiscal_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                // An own-note reference is handled only in this branch, even when its key is empty
                // and it has no ECF data. In that case no NFref row is added, and the third-party
                // and manual key branches are not tried.
                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria != null)
                {
                    // A non-empty key on the own note becomes refNFe, with refCTe empty.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao = NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.NewNFrefRow();
                        NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao.refCTe = string.Empty;
                        NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao.ideRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.AddNFrefRow(NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao);
                    }
                    else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // The ECF reference first adds an NFref row with both keys empty. The
                        // refECF row built below is linked to it as its child, so the parent must
                        // be added first.
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao = NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.NewNFrefRow();
                        NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao.refNFe = string.Empty;
                        NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao.refCTe = string.Empty;
                        NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao.ideRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.AddNFrefRow(NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao);

                        // refECF takes its model from the referenced note's series and its two
                        // numbers from that note's ECF counters, each written with ToString.
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.refECFRow NFe_400_pl_009_V4_NT_2016_002_v1_50_refECFRow_Gestao = NFe_400_pl_009_V4_NT_2016_002_v1_50.refECF.NewrefECFRow();
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_refECFRow_Gestao.mod = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_refECFRow_Gestao.nCOO = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_refECFRow_Gestao.nECF = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_refECFRow_Gestao.NFrefRow = NFref_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow_Gestao;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.refECF.AddrefECFRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_refECFRow_Gestao);
                    }
                }
                else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros != null)
                {
                    // A third-party note without a key adds nothing, whatever its model.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // The NFref row is created before the model check, and each branch below
                        // fills it and adds it itself.
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.NewNFrefRow();

                        // A third-party note of model 57 is referenced through refCTe, model 1
                        // through a refNF block, and any other model through refNFe.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refNFe = string.Empty;
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refCTe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.ideRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.AddNFrefRow(NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow);
                        }
                        else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            // A model "1" note is referenced through a refNF child, so the parent
                            // NFref row carries neither key.
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refNFe = string.Empty;
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refCTe = string.Empty;
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.ideRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.AddNFrefRow(NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow);

                            //--<refNF>
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.refNFRow NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.refNF.NewrefNFRow();

                            // cUF and CNPJ come from the supplier record when the third-party
                            // emitter is a supplier, and otherwise from the client record. When
                            // the emitter is neither, both stay unset.
                            if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                // The CNPJ is reduced to its digits, the same way as the series
                                // and number below.
                                NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.CNPJ = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.CNPJ = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }



                            // AAMM is the two-digit year followed by the month of the referenced
                            // note's issue date.
                            NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.AAMM = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            // mod is written as "01" even though the model was matched as "1"
                            // above.
                            NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.mod = "01";
                            // Leading zeros are trimmed after the digits are taken, so a series
                            // "001" becomes "1", and a series made only of zeros becomes an empty
                            // string.
                            NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.serie = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            // The number follows the same rule, for example "000045" becomes "45".
                            NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.nNF = Texto.Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            // refNF is linked to the NFref row that was added just above.
                            NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow.NFrefRow = NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.refNF.AddrefNFRow(NFref_400_pl_009_V4_NT_2016_002_v1_50_refNFRow);
                            //----</refNF>
                        }
                        else
                        {
                            // Any other model, such as 55, is referenced by its key in refNFe.
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refCTe = string.Empty;
                            NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.ideRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.AddNFrefRow(NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow);
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Referenciada.Chave_Acesso_Manual))
                {
                    // The manual key is written as typed. Only a blank value is filtered out
                    // before this branch is reached.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.NFrefRow NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.NewNFrefRow();
                    NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refNFe = objNota_Fiscal_Referenciada.Chave_Acesso_Manual;
                    NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.refCTe = string.Empty;
                    NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow.ideRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.NFref.AddNFrefRow(NFE_400_pl_009_V4_NT_2016_002_v1_50_NFrefRow);
                }
            }

            // All the emitter data comes from the note's branch.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.emitRow NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.emit.NewemitRow();
            // The branch CNPJ is padded with leading zeros to 14 characters, so a value stored
            // without its leading zero still fills the field.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.CNPJ = EVRANO.Funcoes.Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
            NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is assigned only when the note has a substitute IE. Otherwise the column is
            // left unset rather than set to an empty string.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.IEST = objNota_Fiscal.IE_ST;
            }

            // The emitter is always identified by CNPJ, so CPF is empty.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.CPF = string.Empty;

            // CNAE is written only together with a municipal registration. Without IM both fields
            // are empty.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.IM = objNota_Fiscal.Filial.IM;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.IM = string.Empty;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.CNAE = string.Empty;
            }
            // IE is copied as stored, with no reduction to digits, unlike the recipient IE.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.IE = objNota_Fiscal.Filial.IE;
            // CRT is the regime enum cast to its number. The same Regime_Tributario value later
            // decides whether each item goes through the CST switch or the CSOSN switch.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();

            // emit is linked to infNFe and added before enderEmit, which needs emitRow as its
            // parent.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.emit.AddemitRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow);

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.enderEmitRow NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.enderEmit.NewenderEmitRow();
            // Street, number, district and city name are each passed through Pegar_Texto_Acertado,
            // while the UF and CEP are copied as stored.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            // A blank complement is written as an empty string instead of being passed through
            // Pegar_Texto_Acertado.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            else
                NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.xCpl = string.Empty;

            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            // cMun is the branch city's code, the same value as cMunFG in ide.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // The emitter's country code and name are fixed values, while the recipient's come
            // from the country record of the recipient's city.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.cPais = "1058";
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.xPais = "BRASIL";
            // The branch phone is passed through Pegar_Texto_Acertado without a length cut, unlike
            // the recipient phone, which is cut to 14 characters.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            // enderEmit is linked to the emit row added just above.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow.emitRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_emitRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.enderEmit.AddenderEmitRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_enderEmitRow);

            // The recipient group is written for every model 55 note. For model 65 it is written
            // only when the recipient has a valid CPF.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && EVRANO.Funcoes.Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                // The dest row is created only inside this condition, so any note that fails it,
                // for example a model 65 note without a valid CPF, has neither dest nor enderDest.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.destRow NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.dest.NewdestRow();
                // In the homologation environment the real recipient identity and name are
                // replaced by fixed values. A foreign recipient gets the value in idEstrangeiro
                // instead of CNPJ.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // The foreign test here upper-cases the UF, so "ex" also counts as foreign
                    // inside this block.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.CNPJ = "99999999000191";
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.CPF = string.Empty;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.CNPJ = string.Empty;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.CPF = string.Empty;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.idEstrangeiro = "99999999000191";
                    }
                    // The fixed homologation name is written for every recipient in that
                    // environment, foreign or domestic.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production, CNPJ and CPF are both copied as stored, so whichever one is
                    // blank is sent empty. The foreign ID keeps only its digits.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.CPF = objNota_Fiscal.Destinatario.CPF;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.idEstrangeiro = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                    // Model 55 always sends the legal name through Pegar_Texto_Acertado.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // On model 65 a recipient named "CONSUMIDOR" is treated as anonymous, so
                        // the name is sent empty.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.xNome = string.Empty;
                    }
                }

                // indIEDest is worked out only for domestic recipients outside homologation.
                // Foreign recipients and homologation always get 9 with no IE, ISUF or IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && !(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao))
                {
                    // Model 65 never carries a recipient IE, even for a legal entity.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "9";
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = string.Empty;
                    }
                    else
                    {
                        // When the recipient is neither a client nor a supplier, it is treated as
                        // a legal entity.
                        bool bolPessoa_Fisica = false;

                        // The person type is read from the client record first, and from the
                        // supplier record only when the recipient is not a client.
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            bolPessoa_Fisica = (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica);
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            bolPessoa_Fisica = (objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica);
                        }

                        //se não for pessoa física
                        if (!bolPessoa_Fisica)
                        {
                            // For a legal entity, a client first checks its non-contributor flag.
                            // A supplier has no such flag here and goes straight to the IE test.
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                //se estiver marcado que o cliente não contribui de ICMS
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "9";
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = string.Empty;
                                }
                                else
                                {
                                    // An IE of exactly "ISENTO" gives indIEDest 2 with an empty
                                    // IE. Any other value is reduced to its digits and gives 1.
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "2";
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = string.Empty;
                                    }
                                    else
                                    {
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "1";
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // A supplier follows the same "ISENTO" rule as a client: indIEDest
                                // 2 with an empty IE, otherwise 1 with the IE reduced to digits.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "2";
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = string.Empty;
                                }
                                else
                                {
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "1";
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            
                            // A natural person gets indIEDest 1 only when the note is not for a
                            // final consumer and an IE or IP is present. IE is checked before IP.
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                // The IE is used first. The IP value is placed in the IE field
                                // only when the IE is empty.
                                if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "1";   /* nota: https://www.projetonfe.org/blog/solucionando-erro-10-indieddest-1-nao-apto-para-a-uf-antt/ */
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                    {
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "1";   /* nota: https://www.projetonfe.org/blog/solucionando-erro-10-indieddest-1-nao-apto-para-a-uf-antt/ */
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                    }
                                    else
                                    {
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "9";
                                        NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                // A natural person on a final-consumer note is always a
                                // non-contributor, indIEDest 9, with no IE.
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "9";
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = string.Empty;
                            }

                        }
                    }

                    // ISUF and IM are copied as stored for every domestic recipient outside
                    // homologation, including model 65.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    // A foreign recipient or any recipient in homologation gets all registration
                    // fields empty.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.indIEDest = "9";
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IE = string.Empty;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.ISUF = string.Empty;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.IM = string.Empty;
                }
                // The e-mail is cut to 60 characters.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                // dest is added before its address, because enderDest links to this row.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.dest.AdddestRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow);

                // For model 65 the address is written only for a registered client; code "000000"
                // is skipped.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    // The recipient address is filled field by field and added only at the end of
                    // this block.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.enderDestRow NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.enderDest.NewenderDestRow();

                    // The street is passed through Pegar_Texto_Acertado first and then cut to 60
                    // characters.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    // The number is passed through Pegar_Texto_Acertado without a length cut.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    // A complement that becomes empty after Pegar_Texto_Acertado is written as an
                    // empty string.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xCpl = string.Empty;
                    }

                    // An empty district is sent as "?" so the element is never empty.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xBairro = "?";
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    // Foreign recipients get municipality 9999999 "EXTERIOR", and no CEP or phone.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.cMun = "9999999";
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xMun = "EXTERIOR";
                    }
                    else
                    {
                        // A domestic recipient uses the IBGE code and the name of its city.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    // The UF is copied as stored even for a foreign recipient, so "EX" itself is
                    // written.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // Only a domestic recipient sends its CEP, copied as stored.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.CEP = string.Empty;
                    }

                    // cPais is the BACEN code of the city's country and xPais its name, for
                    // domestic and foreign recipients alike.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // A non-empty phone is cut to its first 14 characters and is not reduced
                        // to digits.
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        else
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.fone = string.Empty;
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.fone = string.Empty;
                    }

                    // enderDest is linked to the dest row added above.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow.destRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_destRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.enderDest.AddenderDestRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_enderDestRow);

                }
            }

            // The delivery block is written only when a CNPJ or a CPF is given for it.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                // The delivery row copies both CPF and CNPJ, so whichever one was not given is
                // sent blank.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.entregaRow NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.entrega.NewentregaRow();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.CPF = objNota_Fiscal.Entrega.CPF;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                // The delivery municipality and UF come from the delivery address city, and the
                // text fields below pass through Pegar_Texto_Acertado.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                // entrega hangs directly from infNFe.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.entrega.AddentregaRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_entregaRow);
            }

            // One autXML row is added for each entry in Acesso_XML, in list order.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objNota_Fiscal_Propria_Acesso_XML in objNota_Fiscal.Acesso_XML)
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.autXMLRow NFe_400_pl_009_V4_NT_2016_002_v1_50_autXMLRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.autXML.NewautXMLRow();
                // A row is added even when both CNPJ and CPF are empty. In that case neither field
                // is set.
                if (objNota_Fiscal_Propria_Acesso_XML.CNPJ != string.Empty)
                {
                    // When both identifiers are set, the CNPJ is used and the CPF is written
                    // empty.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_autXMLRow.CNPJ = objNota_Fiscal_Propria_Acesso_XML.CNPJ;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_autXMLRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal_Propria_Acesso_XML.CPF != string.Empty)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_autXMLRow.CNPJ = string.Empty;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_autXMLRow.CPF = objNota_Fiscal_Propria_Acesso_XML.CPF;
                }
                // Each autXML row is linked to infNFe before it is added.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_autXMLRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.autXML.AddautXMLRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_autXMLRow);
            }

            // dbl_vII collects the II value of the items that receive an II group. It is the only
            // ICMSTot value built from the item loop; the other totals come from the note.
            double dbl_vII = 0;
            // These four running totals hold the sum of the rounded shares of every item except
            // the last one, which takes the remainder.
            double dbl_Total_Frete_Itens = 0;
            double dbl_Total_Seguro_Itens = 0;
            double dbl_Total_Desconto_Itens = 0;
            double dbl_Total_Despesas_Acessorias_Itens = 0;

            // The desoneration amounts of ICMS, PIS and COFINS are added up item by item across
            // the loop.
            double dbl_vICMSDeson = 0;
            double dbl_vPISDeson = 0;
            double dbl_vCOFINSDeson = 0;

            // ind_NFe_Item starts at 1, becomes nItem and is compared with Itens.Count to find the
            // last item for the remainder rule.
            int ind_NFe_Item = 1;
            foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Item in objNota_Fiscal.Itens)
            {
                dbl_vICMSDeson += objNota_Fiscal_Item.ICMS_Valor_Desoneracao;
                dbl_vPISDeson += objNota_Fiscal_Item.PIS_Valor_Desoneracao;
                dbl_vCOFINSDeson += objNota_Fiscal_Item.COFINS_Valor_Desoneracao;

                // One det row per item, numbered "1", "2" and so on, linked to infNFe and added
                // before its prod row.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.detRow NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.det.NewdetRow();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow.nItem = ind_NFe_Item.ToString();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.det.AdddetRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow);

                // The prod row is created now but added only after freight, insurance, discount
                // and other costs are set. Its DI, export and fuel children link to it afterwards.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.prodRow NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.prod.NewprodRow();

                // stx_Mascara_Cliente holds the recipient's own code for the product when the code
                // mask parameter is on. It is reused later in the item's additional text.
                string stx_Mascara_Cliente = string.Empty;

                // The mask parameter is read from the database once for each item and branch. A
                // client recipient is checked before a supplier.
                if (BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    // The client's code for the product comes from the product itself, given the
                    // client.
                    stx_Mascara_Cliente = Pegar_Texto_Acertado(objNota_Fiscal_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    // For a supplier recipient, the product gives the supplier's code instead.
                    stx_Mascara_Cliente = Pegar_Texto_Acertado(objNota_Fiscal_Item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                // stx_Pedido_Cliente stays empty unless the branch parameter is "1" and the item
                // has a customer order number. It feeds both xPed and the additional text.
                string stx_Pedido_Cliente = string.Empty;

                if (BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objNota_Fiscal_Item.Numero_Pedido_Cliente != string.Empty)
                        stx_Pedido_Cliente = Pegar_Texto_Acertado(objNota_Fiscal_Item.Numero_Pedido_Cliente);

                // cProd is the item's own code, not the recipient's masked code.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.cProd = Pegar_Texto_Acertado(objNota_Fiscal_Item.Codigo);

                // cEAN is the product GTIN, or "SEM GTIN" when it is empty.
                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.cEAN = objNota_Fiscal_Item.Produto.Codigo_GTIN;
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.cEAN = "SEM GTIN";

                // When description masking is off, the item's mask is also cleared on the item
                // object itself, which has an effect beyond this dataset.
                if (BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    // The masked description is used only when it is non-empty; otherwise the
                    // plain description is sent.
                    if (objNota_Fiscal_Item.Descricao_Mascarada != string.Empty)
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.xProd = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao_Mascarada);
                    else
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.xProd = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.xProd = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                    objNota_Fiscal_Item.Limpar_Mascara();
                }

                // Services carry NCM "00" instead of the product NCM.
                if (!objNota_Fiscal_Item.Produto.Eh_Servico)
                {
                    // Goods carry the product NCM as stored.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.NCM = objNota_Fiscal_Item.Produto.NCM;
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.NCM = "00";
                }

                // NVE and EXTIPI are always empty.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.NVE = string.Empty;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.EXTIPI = string.Empty;
                // CFOP keeps only the digits of the item's CFOP ID, for example "5.102" becomes
                // "5102".
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.CFOP = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);
                // uCom is the item's unit ID through Pegar_Texto_Acertado.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.uCom = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);
                // Quantities use 4 decimal places, the unit price 10 and the product total 2.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.qCom = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Quantidade, 4);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vUnCom = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Valor_Unitario, 10);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Total_Produto_Servico, 2);

                // CEST, indEscala, CNPJFab and cBenef are each reduced to their digits.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.CEST = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CEST);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.indEscala = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.indEscala);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.CNPJFab = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CNPJFab);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.cBenef = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.cBenef);


                // cEANTrib follows the same GTIN rule as cEAN.
                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.cEANTrib = objNota_Fiscal_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.cEANTrib = "SEM GTIN";
                }

                // Without a unit mask, the taxable unit, quantity and price are the same as the
                // commercial ones.
                if (objNota_Fiscal_Item.Mascara_Unidade == null)
                {
                    // Unmasked items repeat the commercial unit, quantity and price, with the same
                    // decimal places.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.qTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Quantidade, 4);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vUnTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Valor_Unitario, 10);
                }
                else
                {
                    // With a unit mask, the taxable quantity is converted to the target unit and
                    // the unit price is recalculated from the item total. Example: total 100.00
                    // over 40 target units gives 2.5.
                    Double dbl_Qtd_Destino = objNota_Fiscal_Item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objNota_Fiscal_Item.Quantidade);
                    // dbl_Vl_Unitario stays 0 unless the converted quantity is positive.
                    Double dbl_Vl_Unitario = 0;

                    // If the converted quantity is zero or less, the unit price stays 0 instead of
                    // dividing by zero.
                    if (dbl_Qtd_Destino > 0)
                        dbl_Vl_Unitario = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / dbl_Qtd_Destino, 10);

                    // uTrib takes the target unit of the unit mask, not the item's own unit.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.qTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Qtd_Destino, 4);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vUnTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Vl_Unitario, 10);
                }

                // indTot 0 keeps the item out of the note total.
                if (!objNota_Fiscal_Item.Item_Entra_Total_Nota)
                {
                    // indTot is "0" for items excluded from the note total and "1" otherwise.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.indTot = "0";
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.indTot = "1";
                }

                // xPed is filled only when the customer order number was picked up above.
                if (!string.IsNullOrWhiteSpace(stx_Pedido_Cliente))
                {
                    // The customer order number is cut to 15 characters.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(stx_Pedido_Cliente, 15));
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.xPed = string.Empty;
                }

                // A blank order position gives an empty nItemPed.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                {
                    string _mask = string.Empty;

                    // Only a client recipient can have a format parameter. For a supplier the mask
                    // stays empty and the raw position is sent.
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        // Each client can have its own number format for the order item position,
                        // stored under a parameter whose key ends with the client ID.
                        _mask = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);

                        // The per-client parameter is read without a branch, with an empty
                        // default.
                        _mask = BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, _mask, "").Valor;
                    }

                    if (!string.IsNullOrWhiteSpace(_mask))
                    {
                        // If the position is not an integer or the format fails, the raw position
                        // text is sent.
                        try
                        {
                            // The position is parsed as an integer and formatted with the custom
                            // pattern. Example: mask "000000" and position "7" give "000007".
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nItemPed = Convert.ToInt32(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente).ToString(_mask);
                        }
                        catch
                        {
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        // With no mask, the position is sent as stored.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nItemPed = string.Empty;
                }

                // Any nItemPed that reads as zero, such as "000", is cleared, while a value like
                // "007" is kept unchanged.
                try
                {
                    // A position that evaluates to zero is dropped. The catch covers empty or
                    // non-numeric text and values too large for an int.
                    if (Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Numeros(NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nItemPed)) == 0)
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nItemPed = string.Empty;
                }
                catch { }

                // An all-zero Guid means the item has no FCI number.
                if (objNota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // The Guid is written in its default hyphenated form, upper-cased.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nFCI = objNota_Fiscal_Item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nFCI = string.Empty;
                }

                // nRECOPI is always empty.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.nRECOPI = string.Empty;

                // Defaults of zero are set first, so each value is filled even when the matching
                // note total is zero.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vFrete = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vSeg = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vDesc = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vOutro = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #region FRETE, SEGURO, DESCONTO E DESPESAS ACESSORIAS
                // A freight total of zero or less skips the split, and zero is written.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    // With a single item, the whole note total goes on that item without rounding.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item gets the whole freight, with no apportioning.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vFrete = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else if (ind_NFe_Item < objNota_Fiscal.Itens.Count)
                    {
                        // Freight is split across items in proportion to each item's share of
                        // Total_Quantidade_x_Unitario and rounded to cents. Every item except the
                        // last adds its share to the running total. Example: item totals 30, 30
                        // and 40 (base 100) with freight 10.01 give 3.00 and 3.00 for the first
                        // two items, and the last item gets the rest.
                        dbl_Fracionado = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2);
                        dbl_Total_Frete_Itens += dbl_Fracionado;
                        // The rounded share is written with 2 decimal places.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vFrete = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Fracionado, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && ind_NFe_Item == objNota_Fiscal.Itens.Count)
                    {
                        // The last item takes the remainder instead of its own rounded share, so
                        // the item values always add up exactly to Total_Frete. With the example
                        // above, 10.01 - 6.00 = 4.01. This only holds while the items are visited
                        // in order and ind_NFe_Item counts every item.
                        dbl_Fracionado = objNota_Fiscal.Total_Frete - dbl_Total_Frete_Itens;
                        // The remainder is written as computed; it is not rounded again before it
                        // is formatted.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vFrete = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Fracionado, 2);
                    }
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vFrete = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Insurance uses the same scheme as freight. Example: item totals 50, 25 and 25
                // with insurance 1.00 give 0.50, 0.25 and then 1.00 minus 0.75, which is 0.25.
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vSeg = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else if (ind_NFe_Item < objNota_Fiscal.Itens.Count)
                    {
                        // Math.Round with no mode rounds a midpoint to the even cent, so a share
                        // of 0.125 becomes 0.12.
                        dbl_Fracionado = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2);
                        dbl_Total_Seguro_Itens += dbl_Fracionado;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vSeg = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Fracionado, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && ind_NFe_Item == objNota_Fiscal.Itens.Count)
                    {
                        // The last item takes the insurance left over after the earlier rounded
                        // shares.
                        dbl_Fracionado = objNota_Fiscal.Total_Seguro - dbl_Total_Seguro_Itens;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vSeg = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Fracionado, 2);
                    }
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vSeg = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                // dbl_vDesc is reset for each item, so an item with no discount share keeps 0.
                double dbl_vDesc = 0;

                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item gets the whole discount.
                        dbl_vDesc = objNota_Fiscal.Total_Desconto;
                    }
                    else if (ind_NFe_Item < objNota_Fiscal.Itens.Count)
                    {
                        // The discount is split the same proportional way, with the remainder on
                        // the last item. It is kept as a number in dbl_vDesc because the Simples
                        // Nacional credit further down reads prodRow.vDesc back.
                        dbl_vDesc = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2);
                        dbl_Total_Desconto_Itens += dbl_vDesc;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && ind_NFe_Item == objNota_Fiscal.Itens.Count)
                    {
                        // The last item takes the discount left over after the earlier shares.
                        // Example: discount 10.00 over item totals 30, 30 and 40 gives 3.00, 3.00
                        // and then 4.00.
                        dbl_vDesc = objNota_Fiscal.Total_Desconto - dbl_Total_Desconto_Itens;
                    }
                }

                // Only a positive share is written as it is; zero or a negative value is written
                // as zero.
                if (dbl_vDesc > 0)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vDesc = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_vDesc, 2);
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vDesc = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Other costs follow the same scheme as freight, with the remainder on the last
                // item.
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vOutro = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else if (ind_NFe_Item < objNota_Fiscal.Itens.Count)
                    {
                        // The share uses the same base, Total_Quantidade_x_Unitario, as the other
                        // splits.
                        dbl_Fracionado = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2);
                        dbl_Total_Despesas_Acessorias_Itens += dbl_Fracionado;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vOutro = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Fracionado, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && ind_NFe_Item == objNota_Fiscal.Itens.Count)
                    {
                        dbl_Fracionado = objNota_Fiscal.Total_Despesas_Acessorias - dbl_Total_Despesas_Acessorias_Itens;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vOutro = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Fracionado, 2);
                    }
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vOutro = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }
                #endregion

                // prod is added only now, so every value set above, including vDesc, is already in
                // the row when the tax groups read it.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.detRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.prod.AddprodRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow);

                // Each import declaration of the item becomes a DI row under prod, and its
                // additions become adi rows under that DI.
                foreach (clsNota_Fiscal_Propria_Item_DI objNota_Fiscal_Item_DI in objNota_Fiscal_Item.Declaracoes_Importacao)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.DIRow NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.DI.NewDIRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.nDI = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.Numero);
                    // The registration and clearance dates are written as yyyy-MM-dd, with no
                    // time.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.dDI = objNota_Fiscal_Item_DI.Data_Registro.ToString("yyyy-MM-dd");
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.xLocDesemb = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.Local_Desembaraco);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.UFDesemb = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.UF_Desembaraco);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.dDesemb = objNota_Fiscal_Item_DI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    // tpViaTransp and tpIntermedio are the enum values cast to numbers.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.tpViaTransp = ((int)objNota_Fiscal_Item_DI.Via_Transporte).ToString();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.vAFRMM = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item_DI.Valor_AFRMM, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.tpIntermedio = ((int)objNota_Fiscal_Item_DI.Tipo_Intermediacao).ToString();
                    // The acquirer CNPJ is copied as stored.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.CNPJ = objNota_Fiscal_Item_DI.Adquirente_CNPJ;
                    // UFTerceiro is empty when the declaration has no acquirer UF.
                    if (objNota_Fiscal_Item_DI.Adquirente_UF != null)
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.UFTerceiro = objNota_Fiscal_Item_DI.Adquirente_UF.Sigla;
                    else
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.UFTerceiro = string.Empty;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.cExportador = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.Codigo_Exportador);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow.prodRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.DI.AddDIRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow);

                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objNota_Fiscal_Item_DI_Adicao in objNota_Fiscal_Item_DI.Adicoes)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.adiRow NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.adi.NewadiRow();
                        // The addition number and sequence are written with 0 decimal places.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow.nAdicao = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item_DI_Adicao.Numero, 0);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow.nSeqAdic = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item_DI_Adicao.Sequencial, 0);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow.cFabricante = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI_Adicao.Codigo_Fabricante);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow.vDescDI = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item_DI_Adicao.Valor_Desconto, 2);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow.nDraw = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI_Adicao.Numero_Drawback);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow.DIRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_DIRow;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.adi.AddadiRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_adiRow);
                    }
                }

                // Every export entry adds a detExport row with its drawback number. An exportInd
                // child is added only when a registration number is present.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objNota_Fiscal_Item_Exportacao in objNota_Fiscal_Item.Informacoes_Exportacao)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.detExportRow NFe_400_pl_009_V4_NT_2016_002_v1_50_detExportRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.detExport.NewdetExportRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_detExportRow.nDraw = Pegar_Texto_Acertado(objNota_Fiscal_Item_Exportacao.Numero_Drawback);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_detExportRow.prodRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.detExport.AdddetExportRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_detExportRow);

                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item_Exportacao.Numero_Registro_Exportacao))
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.exportIndRow NFe_400_pl_009_V4_NT_2016_002_v1_50_exportIndRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.exportInd.NewexportIndRow();
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_exportIndRow.nRE = objNota_Fiscal_Item_Exportacao.Numero_Registro_Exportacao;
                        // chNFe is the key of the note referenced by the export entry.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_exportIndRow.chNFe = objNota_Fiscal_Item_Exportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                        // The exported quantity is written with 2 decimal places.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_exportIndRow.qExport = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item_Exportacao.Quantidade_Exportado, 2);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_exportIndRow.detExportRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_detExportRow;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.exportInd.AddexportIndRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_exportIndRow);
                    }
                }



                // The CFOP is reduced to digits before it is compared with the fuel list below. A
                // match adds a fuel (comb) group.
                string stx_CFOPP = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);

                // The non-short-circuit | evaluates every comparison, and the fuel group is added
                // when any one of them matches.
                if (stx_CFOPP == "1651" |
                    stx_CFOPP == "1652" |
                    stx_CFOPP == "1653" |
                    stx_CFOPP == "1658" |
                    stx_CFOPP == "1659" |
                    stx_CFOPP == "1660" |
                    stx_CFOPP == "1661" |
                    stx_CFOPP == "1662" |
                    stx_CFOPP == "1663" |
                    stx_CFOPP == "1664" |
                    stx_CFOPP == "2651" |
                    stx_CFOPP == "2652" |
                    stx_CFOPP == "2653" |
                    stx_CFOPP == "2658" |
                    stx_CFOPP == "2659" |
                    stx_CFOPP == "2660" |
                    stx_CFOPP == "2661" |
                    stx_CFOPP == "2662" |
                    stx_CFOPP == "2663" |
                    stx_CFOPP == "2664" |
                    stx_CFOPP == "3651" |
                    stx_CFOPP == "3652" |
                    stx_CFOPP == "3653" |
                    stx_CFOPP == "5651" |
                    stx_CFOPP == "5652" |
                    stx_CFOPP == "5653" |
                    stx_CFOPP == "5654" |
                    stx_CFOPP == "5655" |
                    stx_CFOPP == "5656" |
                    stx_CFOPP == "5657" |
                    stx_CFOPP == "5658" |
                    stx_CFOPP == "5659" |
                    stx_CFOPP == "5660" |
                    stx_CFOPP == "5661" |
                    stx_CFOPP == "5662" |
                    stx_CFOPP == "5663" |
                    stx_CFOPP == "5664" |
                    stx_CFOPP == "5665" |
                    stx_CFOPP == "5666" |
                    stx_CFOPP == "5667" |
                    stx_CFOPP == "6651" |
                    stx_CFOPP == "6652" |
                    stx_CFOPP == "6653" |
                    stx_CFOPP == "6654" |
                    stx_CFOPP == "6655" |
                    stx_CFOPP == "6656" |
                    stx_CFOPP == "6657" |
                    stx_CFOPP == "6658" |
                    stx_CFOPP == "6659" |
                    stx_CFOPP == "6660" |
                    stx_CFOPP == "6661" |
                    stx_CFOPP == "6662" |
                    stx_CFOPP == "6663" |
                    stx_CFOPP == "6664" |
                    stx_CFOPP == "6665" |
                    stx_CFOPP == "6666" |
                    stx_CFOPP == "6667" |
                    stx_CFOPP == "7651" |
                    stx_CFOPP == "7654" |
                    stx_CFOPP == "7667")
                {
                    // The fuel row is filled and then linked to the item's prod row.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.combRow NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.comb.NewcombRow();
                    // Without an ANP code, the fuel group is still added with empty code and
                    // description.
                    if (objNota_Fiscal_Item.Produto.Codigo_ANP != null)
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.cProdANP = objNota_Fiscal_Item.Produto.Codigo_ANP.ID;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.descANP = objNota_Fiscal_Item.Produto.Codigo_ANP.Descricao;

                        if (objNota_Fiscal_Item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                        else
                        {
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.cProdANP = string.Empty;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.descANP = string.Empty;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGLP = Numeros.Formatar_Numero_SQL(0, 4);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGNn = Numeros.Formatar_Numero_SQL(0, 4);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.pGNi = Numeros.Formatar_Numero_SQL(0, 4);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.vPart = Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // Every fuel row gets zero for the gas percentages, vPart, CODIF and qTemp,
                    // whatever ANP code it has.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.CODIF = Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.qTemp = Numeros.Formatar_Numero_SQL(0, 4);
                    // The consumption UF is the recipient's UF.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    // comb links to prod, not to det or imposto.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow.prodRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.comb.AddcombRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_combRow);
                }

                // One imposto row per item, linked to det. The item's ICMS, IPI, II, PIS, COFINS
                // and DIFAL groups all hang from it.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.impostoRow NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.imposto.NewimpostoRow();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow.detRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow;

                #region Lei da Transparência

                // vTotTrib carries the item's transparency total when it is positive, and zero
                // otherwise.
                if (objNota_Fiscal_Item.Lei_Transparencia_Valor_Total > 0)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow.vTotTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow.vTotTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                #endregion

                // imposto is added before its children link to it.
                NFe_400_pl_009_V4_NT_2016_002_v1_50.imposto.AddimpostoRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow);

                // The origin, CST and CSOSN of the item are collected first and then drive the
                // ICMS switch.
                string stx_Origem = string.Empty;
                string stx_CST = string.Empty;
                string stx_CSOSN = string.Empty;

                // The ICMS row is always added, even when the code below matches no case and no
                // child group is written.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSRow NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS.NewICMSRow();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS.AddICMSRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow);

                // The ICMS origin defaults to "0" when it is missing or blank.
                if (objNota_Fiscal_Item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_ICMS_Origem.ID))
                {
                    // A non-blank stored origin is used as it is.
                    stx_Origem = objNota_Fiscal_Item.CST_ICMS_Origem.ID;
                    if (stx_Origem == string.Empty)
                    {
                        stx_Origem = "0";
                    }
                }
                else
                {
                    stx_Origem = "0";
                }

                // The CST text is used as the switch key exactly as stored, for example "00".
                stx_CST = objNota_Fiscal_Item.CST_ICMS.ID;

                if (objNota_Fiscal_Item.CSOSN != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CSOSN.ID))
                {
                    // A CSOSN is kept only when it is non-blank.
                    stx_CSOSN = objNota_Fiscal_Item.CSOSN.ID;
                }

                // A Simples Nacional branch with no CSOSN on the item defaults to "101".
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    if (string.IsNullOrWhiteSpace(stx_CSOSN))
                    {
                        stx_CSOSN = "101";
                    }
                }

                // Regular-regime branches choose the ICMS group by CST, and Simples Nacional
                // branches by CSOSN. A code not listed adds the ICMS row with no child group.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    switch (stx_CST)
                    {
                        // For CST 00, vICMS is the ICMS value minus FCP while pICMS keeps the full
                        // rate. Example: ICMS 120 with FCP 10 gives vICMS 110.
                        case "00": //Tributada integralmente
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS00Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS00.NewICMS00Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.CST = "00";
                            // modBC is "0" in every own-ICMS group of this switch.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.modBC = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.pICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.pFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.vFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS00.AddICMS00Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS00Row);
                            break;
                        case "10": //Tributada e com cobrança do ICMS por substituição tributária
                            // The CST 10 group carries the own ICMS, its FCP and the ST fields
                            // together.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS10Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS10.NewICMS10Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.CST = "10";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.modBC = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            // For CST 10, FCP is reported apart from ICMS, so its rate and value
                            // are taken out of pICMS and vICMS. Example: rate 20 with pFCP 2 gives
                            // 18; value 200 with vFCP 20 gives 180.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.pICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota - objNota_Fiscal_Item.ICMS_pFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vBCFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.pFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                            // modBCST 4 is used for every ST group. pICMSST is the recipient UF's
                            // internal rate.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.modBCST = "4";
                            // pMVAST is the item IVA, and pRedBCST is always zero.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.pRedBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            // The ST base and value come from the item's stored ST fields.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.pICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vBCFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.pFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS10.AddICMS10Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS10Row);
                            break;
                        case "20": //Com redução de base de cálculo
                            // CST 20 adds the base reduction from ICMS_Reducao_Aliquota and the
                            // desoneration fields, but no ST fields.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS20Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS20.NewICMS20Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.CST = "20";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.modBC = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.pRedBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.pICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.vBCFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.pFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.vFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                            // vICMSDeson is the item's own desoneration amount, and motDesICMS is
                            // fixed at "9" in every group that carries it.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.vICMSDeson = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.motDesICMS = "9";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS20.AddICMS20Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS20Row);
                            break;
                        case "30": //Isenta ou não tributada e com cobrança do ICMS por substituição tributária
                            // CST 30 has no own ICMS base or value, only the ST fields and the
                            // desoneration.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS30Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS30.NewICMS30Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.CST = "30";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.modBCST = "4";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.pRedBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.pICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.vICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.vBCFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.pFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.vICMSDeson = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.motDesICMS = "9";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS30.AddICMS30Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS30Row);
                            break;
                        // CST 40, 41 and 50 share one group and keep their own CST value.
                        case "40":
                        case "41":
                        case "50":
                            // The CST written is the matched value, so a CST 41 stays "41".
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS40Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS40Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS40.NewICMS40Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS40Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS40Row.CST = stx_CST;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS40Row.vICMSDeson = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS40Row.motDesICMS = "9";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS40Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS40.AddICMS40Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS40Row);
                            break;
                        case "51":
                            // CST 51 sends the operation ICMS, the deferral rate and the deferred
                            // ICMS as zero, while vICMS is still the value minus FCP.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS51Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS51.NewICMS51Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.CST = "51";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.modBC = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.pRedBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.pICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.vICMSOp = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.pDif = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.vICMSDif = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.vBCFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.pFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.vFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS51.AddICMS51Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS51Row);
                            break;
                        case "60":
                            // CST 60 reports the retained ST base, rate and value stored on the
                            // item.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS60Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS60.NewICMS60Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.CST = "60";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.vBCSTRet = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCSTRet, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.pST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.vICMSSTRet = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vICMSSTRet, 2);
                            // Retained FCP-ST fields are always sent as "0".
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.vBCFCPSTRet = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.pFCPSTRet = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.vFCPSTRet = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS60.AddICMS60Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS60Row);
                            break;
                        case "70":
                            // CST 70 combines the reduced own-ICMS fields of CST 20 with the ST
                            // fields of CST 10.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS70Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS70.NewICMS70Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.CST = "70";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.modBC = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.pRedBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.pICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vBCFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.pFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.modBCST = "4";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.pRedBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.pICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vBCFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.pFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.vICMSDeson = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.motDesICMS = "9";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS70.AddICMS70Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS70Row);
                            break;
                        case "90":
                            // CST 90 writes both the own-ICMS and the ST fields, with the same
                            // formulas as CST 70.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMS90Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS90.NewICMS90Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.CST = "90";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.modBC = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.pRedBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.pICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vBCFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.pFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.modBCST = "4";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.pRedBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.pICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vBCFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.pFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.vICMSDeson = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.motDesICMS = "9";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMS90.AddICMS90Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMS90Row);
                            break;
                    }
                }
                else
                {
                    switch (stx_CSOSN)
                    {
                        case "101": //Tributada com permissão de crédito
                            // CSOSN 101 sends only the origin, the code, the credit rate and the
                            // credit value.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN101Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN101Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN101.NewICMSSN101Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN101Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN101Row.CSOSN = "101";
                            // pCredSN is the branch's Simples rate with 2 decimal places.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN101Row.pCredSN = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The credit is the Simples rate applied to the item total minus its
                            // discount. vDesc is parsed back with the "en" culture, so it must
                            // have been written with a dot as the decimal separator and must be
                            // set before this block runs. Example: rate 2.5, item 200.00, discount
                            // 20.00 gives 0.025 * 180 = 4.50.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN101Row.vCredICMSSN = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDouble(NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vDesc, new CultureInfo("en"))), 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN101Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN101.AddICMSSN101Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN101Row);
                            break;
                        case "102": //Tributada sem permissão de crédito
                        // CSOSN 102, 103, 300 and 400 share one group that carries only the origin
                        // and the code.
                        case "103":
                        case "300":
                        case "400":
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN102Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN102Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN102.NewICMSSN102Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN102Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN102Row.CSOSN = stx_CSOSN;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN102Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN102.AddICMSSN102Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN102Row);
                            break;
                        case "201": //Tributada com permissão de crédito e com cobrança do ICMS por substituição tributária
                            // CSOSN 201 carries the ST fields plus the same Simples credit as 101.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN201Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN201.NewICMSSN201Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.CSOSN = "201";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.modBCST = "4";
                            // An IVA of zero or less is written as zero.
                            if (objNota_Fiscal_Item.IVA > 0)
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.pRedBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.pICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.vICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.vBCFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.pFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.pCredSN = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The credit uses the same formula as 101: the rate over 100, times
                            // the item total minus the vDesc already written in prod.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.vCredICMSSN = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDouble(NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vDesc, new CultureInfo("en"))), 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN201.AddICMSSN201Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN201Row);
                            break;
                        case "202":
                        case "203":
                            // CSOSN 202 and 203 share one group that keeps its own code and
                            // carries only the ST fields.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN202Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN202.NewICMSSN202Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.CSOSN = stx_CSOSN;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.modBCST = "4";
                            if (objNota_Fiscal_Item.IVA > 0)
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.pRedBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.pICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.vICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.vBCFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.pFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN202.AddICMSSN202Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN202Row);
                            break;
                        case "500":
                            // CSOSN 500 reports the retained ST values, with the retained FCP-ST
                            // fields fixed at "0".
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN500Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN500.NewICMSSN500Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.CSOSN = "500";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.vBCSTRet = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCSTRet, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.pST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.vICMSSTRet = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vICMSSTRet, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.vBCFCPSTRet = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.pFCPSTRet = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.vFCPSTRet = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN500.AddICMSSN500Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN500Row);
                            break;
                        case "900": //Outros
                            // CSOSN 900 writes the own-ICMS, ST and credit fields.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSSN900Row NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN900.NewICMSSN900Row();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.orig = stx_Origem;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.CSOSN = "900";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.modBC = "0";
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                            // A reduction of zero or less is written as zero.
                            if (objNota_Fiscal_Item.ICMS_Reducao_Aliquota > 0)
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pRedBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pRedBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            // Here vICMS is the full ICMS value; FCP is not taken out as it is in
                            // the CST groups.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.modBCST = "4";
                            if (objNota_Fiscal_Item.IVA > 0)
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pMVAST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pRedBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vICMSST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vBCFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);

                            // The SN credit on 900 is filled only when both the item total and the
                            // Simples rate are positive; otherwise both fields are "0".
                            if (objNota_Fiscal_Item.Total_Produto_Servico > 0 && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0)
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pCredSN = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vCredICMSSN = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDouble(NFe_400_pl_009_V4_NT_2016_002_v1_50_prodRow.vDesc, new CultureInfo("en"))), 2);
                            }
                            else
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.pCredSN = "0";
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.vCredICMSSN = "0";
                            }

                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row.ICMSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSSN900.AddICMSSN900Row(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSSN900Row);
                            break;
                    }
                }

                //IPI
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // An IPI group is written when a CST is set or the rate is positive.
                    if ((objNota_Fiscal_Item.CST_IPI != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_IPI.ID)) || objNota_Fiscal_Item.IPI_Aliquota > 0)
                    {
                        // The IPI row gets empty producer and seal fields and is added before its
                        // IPITrib or IPINT child.
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPIRow NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.IPI.NewIPIRow();
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow.CNPJProd = string.Empty;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow.cSelo = string.Empty;
                        // The seal quantity is always zero.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow.qSelo = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        // An empty legal framework code defaults to "999".
                        if (string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CENQ_IPI))
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow.cEnq = "999";
                        else
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow.cEnq = objNota_Fiscal_Item.CENQ_IPI;

                        // IPI hangs from the item's imposto row.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.IPI.AddIPIRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow);

                        // stx_IPI_CST holds the code that chooses between IPITrib and IPINT.
                        string stx_IPI_CST = string.Empty;

                        // If there is no IPI CST, "50" is used.
                        if (objNota_Fiscal_Item.CST_IPI == null)
                            stx_IPI_CST = "50";
                        else
                            stx_IPI_CST = objNota_Fiscal_Item.CST_IPI.ID;

                        // CST 00, 49, 50 and 99 go in IPITrib, and any other CST goes in IPINT.
                        if (stx_IPI_CST == "00" || stx_IPI_CST == "49" || stx_IPI_CST == "50" || stx_IPI_CST == "99")
                        {
                            // IPITrib carries the CST, the base, the rate, the value and the
                            // unit-based fields.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPITribRow NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.IPITrib.NewIPITribRow();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.CST = stx_IPI_CST;
                            // When no IPI base is stored but a rate exists, the item total is used
                            // as the base.
                            if (objNota_Fiscal_Item.IPI_BC_Valor > 0)
                            {
                                NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_BC_Valor, 2);
                            }
                            else
                            {
                                // Example: no stored base, rate 10 and item total 500.00 give vBC
                                // 500.00. With no rate, the base is zero.
                                if (objNota_Fiscal_Item.IPI_Aliquota > 0)
                                {
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Total_Produto_Servico, 2);
                                }
                                else
                                {
                                    NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }
                            }
                            // pIPI and vIPI are copied from the item; vIPI is not recomputed from
                            // the base written above.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.pIPI = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_Aliquota, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.vIPI = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_Valor, 2);

                            // qUnid uses 2 decimal places and vUnid uses 4.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.qUnid = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_qUnid, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.vUnid = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_vUnid, 4);

                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow.IPIRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.IPITrib.AddIPITribRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_IPITribRow);
                        }
                        else
                        {
                            // IPINT carries only the CST.
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.IPINTRow NFe_400_pl_009_V4_NT_2016_002_v1_50_IPINTRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.IPINT.NewIPINTRow();
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPINTRow.CST = stx_IPI_CST;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_IPINTRow.IPIRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_IPIRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.IPINT.AddIPINTRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_IPINTRow);
                        }


                    }
                }

                //Verifica se é necessário destrinchar o II
                bool bln_Preenche_Imposto_Importacao = false;

                // The CFOP is read again in the same way as for the fuel check.
                stx_CFOPP = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);

                // II is written when the item has an II base or value. Otherwise it is written for
                // any CFOP starting with "3", except the five listed ones.
                if (objNota_Fiscal_Item.II_BC_Valor > 0 || objNota_Fiscal_Item.II_Valor > 0)
                {
                    // Any stored II base or value forces the group, whatever the CFOP is.
                    bln_Preenche_Imposto_Importacao = true;
                }
                else
                {
                    // Only the first digit is tested, for example "3102" starts with "3".
                    if (Texto.Pegar_Esquerda(stx_CFOPP, 1) == "3")
                    {
                        // The five listed codes are excluded even though they start with "3"; the
                        // non-short-circuit | evaluates all of them.
                        if (stx_CFOPP == "3201" |
                            stx_CFOPP == "3202" |
                            stx_CFOPP == "3211" |
                            stx_CFOPP == "3503" |
                            stx_CFOPP == "3553")
                        {
                            bln_Preenche_Imposto_Importacao = false;
                        }
                        else
                        {
                            bln_Preenche_Imposto_Importacao = true;
                        }
                    }
                    else
                    {
                        // A CFOP not starting with "3", with no II values, means no II group.
                        bln_Preenche_Imposto_Importacao = false;
                    }
                }

                if (bln_Preenche_Imposto_Importacao)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.IIRow NFe_400_pl_009_V4_NT_2016_002_v1_50_IIRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.II.NewIIRow();
                    // The II fields come straight from the item, each with 2 decimal places, and
                    // they may all be zero when the CFOP alone triggered the group.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_IIRow.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_BC_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_IIRow.vDespAdu = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor_Despesas_Aduaneiras, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_IIRow.vII = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_IIRow.vIOF = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor_IOF, 2);
                    // Only items that get an II group add to the note's vII.
                    dbl_vII += objNota_Fiscal_Item.II_Valor;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_IIRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.II.AddIIRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_IIRow);
                }

                //PIS
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISRow NFe_400_pl_009_V4_NT_2016_002_v1_50_PISRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.PIS.NewPISRow();
                // The PIS row is added for every item, before its Aliq, NT or Outr child.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_PISRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.PIS.AddPISRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_PISRow);

                string stx_PIS_CST = string.Empty;
                // A missing PIS CST becomes "01" when there is a PIS value and "08" when there is
                // none. COFINS follows the same rule below.
                if (objNota_Fiscal_Item.CST_PIS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_PIS.ID))
                {
                    if (objNota_Fiscal_Item.PIS_Valor > 0)
                    {
                        stx_PIS_CST = "01";
                    }
                    else
                    {
                        stx_PIS_CST = "08";
                    }
                }
                else
                {
                    stx_PIS_CST = objNota_Fiscal_Item.CST_PIS.ID;
                }

                // CST 01 and 02 use the rate group, 04 to 09 the non-taxed group, and every other
                // CST the "other" group.
                if (stx_PIS_CST == "01" || stx_PIS_CST == "02")
                {
                    // Example: CST "01" writes the item's base, rate and value into PISAliq.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISAliqRow NFe_400_pl_009_V4_NT_2016_002_v1_50_PISAliqRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.PISAliq.NewPISAliqRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISAliqRow.CST = stx_PIS_CST;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISAliqRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_BC_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISAliqRow.pPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISAliqRow.vPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISAliqRow.PISRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_PISRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.PISAliq.AddPISAliqRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_PISAliqRow);
                }
                else if (stx_PIS_CST == "04" | stx_PIS_CST == "05" | stx_PIS_CST == "06" | stx_PIS_CST == "07" | stx_PIS_CST == "08" | stx_PIS_CST == "09")
                {
                    // The non-short-circuit | checks all six codes before the non-taxed group is
                    // chosen.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISNTRow NFe_400_pl_009_V4_NT_2016_002_v1_50_PISNTRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.PISNT.NewPISNTRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISNTRow.CST = stx_PIS_CST;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISNTRow.PISRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_PISRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.PISNT.AddPISNTRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_PISNTRow);
                }
                else
                {
                    // Any other CST, such as "49" or "99", goes to PISOutr with the quantity-based
                    // fields set to zero.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISOutrRow NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.PISOutr.NewPISOutrRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow.CST = stx_PIS_CST;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_BC_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow.pPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow.vPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow.qBCProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow.vAliqProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow.PISRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_PISRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.PISOutr.AddPISOutrRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_PISOutrRow);
                }

                // CST 05 also adds a PIS ST group. It sits next to the main PIS group, under the
                // tax row.
                if (stx_PIS_CST == "05")
                {
                    // PISST uses its own base and value but the item's ordinary PIS rate.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.PISSTRow NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.PISST.NewPISSTRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PISST_vBC, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow.pPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow.vPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PISST_vPIS, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow.qBCProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow.vAliqProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.PISST.AddPISSTRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_PISSTRow);
                }


                //COFINS
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSRow NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINS.NewCOFINSRow();
                // COFINS is built the same way as PIS, from the item's COFINS fields.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINS.AddCOFINSRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSRow);

                string stx_COFINS_CST = string.Empty;
                // A missing COFINS CST becomes "01" or "08" by the same rule as PIS.
                if (objNota_Fiscal_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_COFINS.ID))
                {
                    if (objNota_Fiscal_Item.COFINS_Valor > 0)
                    {
                        stx_COFINS_CST = "01";
                    }
                    else
                    {
                        stx_COFINS_CST = "08";
                    }
                }
                else
                {
                    stx_COFINS_CST = objNota_Fiscal_Item.CST_COFINS.ID;
                }

                // The COFINS codes are grouped as for PIS: 01 and 02 go to Aliq, 04 to 09 to NT,
                // and every other code to Outr.
                if (stx_COFINS_CST == "01" || stx_COFINS_CST == "02")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSAliqRow NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSAliqRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSAliq.NewCOFINSAliqRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSAliqRow.CST = stx_COFINS_CST;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSAliqRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_BC_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSAliqRow.pCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSAliqRow.vCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSAliqRow.COFINSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSAliq.AddCOFINSAliqRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSAliqRow);
                }
                else if (stx_COFINS_CST == "04" | stx_COFINS_CST == "05" | stx_COFINS_CST == "06" | stx_COFINS_CST == "07" | stx_COFINS_CST == "08" | stx_COFINS_CST == "09")
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSNTRow NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSNTRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSNT.NewCOFINSNTRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSNTRow.CST = stx_COFINS_CST;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSNTRow.COFINSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSNT.AddCOFINSNTRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSNTRow);
                }
                else
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSOutrRow NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSOutr.NewCOFINSOutrRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow.CST = stx_COFINS_CST;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_BC_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow.pCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow.vCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Valor, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow.qBCProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow.vAliqProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow.COFINSRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSOutr.AddCOFINSOutrRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSOutrRow);
                }

                // CST 05 also adds a COFINS ST group, in the same way as PIS.
                if (stx_COFINS_CST == "05")
                {
                    // COFINSST uses its own base and value with the ordinary COFINS rate.
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.COFINSSTRow NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSST.NewCOFINSSTRow();
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINSST_vBC, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow.pCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow.vCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINSST_vCOFINS, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow.qBCProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow.vAliqProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.COFINSST.AddCOFINSSTRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_COFINSSTRow);
                }

                //DIFAL
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // DIFAL applies only to interstate sales (idDest 2) to a final consumer who is
                    // not a taxpayer (indIEDest 9). dest[0] can be read here because model 55
                    // always adds a dest row. Both idDest and indFinal must already be set in
                    // ideRow.
                    if (NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.idDest == "2" && NFe_400_pl_009_V4_NT_2016_002_v1_50_ideRow.indFinal == "1" && NFe_400_pl_009_V4_NT_2016_002_v1_50.dest[0].indIEDest == "9")
                    {
                        // Inside the DIFAL case, the group is written only when the origin share
                        // or the destination share is positive.
                        if (objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFRemet > 0 || objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFDest > 0)
                        {
                            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSUFDestRow NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSUFDest.NewICMSUFDestRow();
                            // vBCFCPUFDest takes the same base value as vBCUFDest.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.vBCFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vBCUFDest, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.vBCUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vBCUFDest, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.pFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pFCPUFDest, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.pICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pICMSUFDest, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.pICMSInter = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pICMSInter, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.pICMSInterPart = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pICMSInterPart, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vFCPUFDest, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFDest, 2);
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFRemet, 2);
                            // ICMSUFDest hangs from the item's imposto row.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow.impostoRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_impostoRow;
                            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSUFDest.AddICMSUFDestRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSUFDestRow);
                        }
                    }
                }

                // The generated part of the item's additional text is built here from the client
                // code, the customer order and the FCI.
                string stx_Informacao_Adicional_Item = string.Empty;
                string stx_Informacao_Adicional_Item_Completa = string.Empty;

                if (stx_Mascara_Cliente != string.Empty)
                {
                    // Example: client code "ABC" gives "SEU COD: ABC ".
                    stx_Informacao_Adicional_Item = "SEU COD: " + stx_Mascara_Cliente + " ";
                }

                if (stx_Pedido_Cliente != string.Empty)
                {
                    // This branch parameter is read for every item that has a customer order
                    // number.
                    if (BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // Example: "SEU COD: ABC " plus order "PED1" gives "SEU COD: ABC |PED1|".
                        stx_Informacao_Adicional_Item = stx_Informacao_Adicional_Item + "|" + stx_Pedido_Cliente + "|";

                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            // In the layout chosen by this parameter, the text reads "|order|"
                            // followed by the position padded to 3 digits, for example
                            // "|PED1|001|".
                            stx_Informacao_Adicional_Item = stx_Informacao_Adicional_Item + Texto.Preencher_Zeros(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        // Example: order "PED1" and position "10" give "SEU PEDIDO: PED1 / Item:
                        // 10".
                        stx_Informacao_Adicional_Item = stx_Informacao_Adicional_Item + "SEU PEDIDO: " + stx_Pedido_Cliente + " ";

                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            stx_Informacao_Adicional_Item = stx_Informacao_Adicional_Item + "/ Item: " + objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                // The FCI note is added only for a non-empty FCI.
                if (objNota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // The FCI Guid is appended in the lower case of its default ToString, unlike
                    // nFCI, which is upper-cased.
                    stx_Informacao_Adicional_Item = stx_Informacao_Adicional_Item + " [Resolucao do Senado Federal 13/12, FCI No. " + objNota_Fiscal_Item.Numero_FCI.ToString() + "]";
                }

                // Trimming removes the trailing space left by the code and order parts and the
                // leading space of the FCI text when nothing precedes it.
                stx_Informacao_Adicional_Item = stx_Informacao_Adicional_Item.Trim();

                // The free text typed by the user is appended after the generated part. Only the
                // generated part is stored back on the item below.
                stx_Informacao_Adicional_Item_Completa = (stx_Informacao_Adicional_Item + " " + objNota_Fiscal_Item.NFE_infAdProd_Usuario.Trim()).Trim();

                // A blank combined text is written as an empty string.
                if (!string.IsNullOrWhiteSpace(stx_Informacao_Adicional_Item_Completa))
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow.infAdProd = stx_Informacao_Adicional_Item_Completa;
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_detRow.infAdProd = string.Empty;
                }

                // The item stores only the generated text, trimmed again. The user's own text
                // stays in NFE_infAdProd_Usuario.
                objNota_Fiscal_Item.Atualizar_Informacao_Adicional_Item(stx_Informacao_Adicional_Item.Trim());

                // The counter must move on for every item, because the remainder rule for freight,
                // insurance, discount and other costs depends on it.
                ind_NFe_Item += 1;
            }

            // The total row is created after the item loop and hangs from infNFe.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.totalRow NFe_400_pl_009_V4_NT_2016_002_v1_50_totalRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.total.NewtotalRow();
            NFe_400_pl_009_V4_NT_2016_002_v1_50_totalRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.total.AddtotalRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_totalRow);

            pl_009_V4_NT_2016_002_v1_50.NewDataSet.ICMSTotRow NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSTot.NewICMSTotRow();
            // The ICMS base is the note's stored total, not a sum of the item rows written above.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vBC = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            // The FCP part is taken out of the ICMS total here as well, and it is reported on its
            // own in vFCP below.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vICMS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);
            // vICMSDeson is the note's stored desoneration total.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vICMSDeson = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vBCST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            // Products, freight, insurance and discount are the note totals; the item splits above
            // add up to them through the remainder rule.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vProd = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vFrete = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vSeg = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vDesc = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
            // vII is the sum of the II values of the items that got an II group. The other totals
            // come from the note's own stored totals.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vII = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_vII, 2);
            // The IPI, PIS and COFINS totals are the note's stored values.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vIPI = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vOutro = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            // vNF is the note's stored total.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vNF = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            #region Lei da Transparência
            // A transparency total of zero or less is written as zero.
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vTotTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vTotTrib = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }
            #endregion

            // The DIFAL totals are written from the note for every model, even when no item got an
            // ICMSUFDest group.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vFCPUFDest = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vICMSUFDest = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vICMSUFRemet = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);

            // vFCP and vFCPST are the note's FCP totals, and the retained FCP-ST total is always
            // zero.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vFCP = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vFCPST = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vFCPSTRet = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            // vIPIDevol is always zero.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.vIPIDevol = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            // ICMSTot is linked to the total row before it is added.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow.totalRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_totalRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.ICMSTot.AddICMSTotRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_ICMSTotRow);

            // The retained-tax group is added only when at least one retained value or base is
            // positive. Inside it, each field falls back to zero on its own.
            if (Convert.ToDouble(arrRow_Base["fiou_pis_valor_retido_fonte"]) > 0 |
                Convert.ToDouble(arrRow_Base["fiou_cofins_valor_retido_fonte"]) > 0 |
                Convert.ToDouble(arrRow_Base["fiou_csll_valor_retido_fonte"]) > 0 |
                Convert.ToDouble(arrRow_Base["fiou_irrf_valor_retido_fonte_bc"]) > 0 |
                Convert.ToDouble(arrRow_Base["fiou_irrf_valor_retido_fonte"]) > 0 |
                Convert.ToDouble(arrRow_Base["fiou_prev_valor_retido_fonte_bc"]) > 0 |
                Convert.ToDouble(arrRow_Base["fiou_prev_valor_retido_fonte"]) > 0)
            {
                // Each column is read and converted again for its own field, and only a positive
                // value is written as it is.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.retTribRow NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.retTrib.NewretTribRow();
                if (Convert.ToDouble(arrRow_Base["fiou_pis_valor_retido_fonte"]) > 0)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(arrRow_Base["fiou_pis_valor_retido_fonte"]), 2);
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetPIS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                if (Convert.ToDouble(arrRow_Base["fiou_cofins_valor_retido_fonte"]) > 0)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(arrRow_Base["fiou_cofins_valor_retido_fonte"]), 2);
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetCOFINS = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                if (Convert.ToDouble(arrRow_Base["fiou_csll_valor_retido_fonte"]) > 0)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetCSLL = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(arrRow_Base["fiou_csll_valor_retido_fonte"]), 2);
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetCSLL = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                if (Convert.ToDouble(arrRow_Base["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vBCIRRF = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(arrRow_Base["fiou_irrf_valor_retido_fonte_bc"]), 2);
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vBCIRRF = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                if (Convert.ToDouble(arrRow_Base["fiou_irrf_valor_retido_fonte"]) > 0)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vIRRF = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(arrRow_Base["fiou_irrf_valor_retido_fonte"]), 2);
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vIRRF = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                if (Convert.ToDouble(arrRow_Base["fiou_prev_valor_retido_fonte_bc"]) > 0)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vBCRetPrev = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(arrRow_Base["fiou_prev_valor_retido_fonte_bc"]), 2);
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vBCRetPrev = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                if (Convert.ToDouble(arrRow_Base["fiou_prev_valor_retido_fonte"]) > 0)
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetPrev = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDouble(arrRow_Base["fiou_prev_valor_retido_fonte"]), 2);
                else
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.vRetPrev = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                // retTrib hangs from the total row.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow.totalRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_totalRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.retTrib.AddretTribRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_retTribRow);
            }

            // The transp row is always added, with modFrete, wagon and ferry set.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.transpRow NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.transp.NewtranspRow();
            // Model 55 maps the freight type to modFrete. Model 65 and any unmapped type use "9".
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // Example: freight by the recipient gives "1", and freight by third parties gives
                // "2".
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "3";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "4";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "9";
                }
                else
                {
                    // A freight type not listed above also gives "9".
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.modFrete = "9";
            }

            // The wagon and ferry fields are always empty.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.vagao = string.Empty;
            NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.balsa = string.Empty;
            NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.transp.AddtranspRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow);

            // The carrier block is written only when a carrier is set and the model is not 65. Its
            // data comes from Transporte.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // The test is on Transportadora, but every value written here comes from
                // Transporte.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.transportaRow NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.transporta.NewtransportaRow();
                // CNPJ is used for a legal entity and CPF for a natural person; any other person
                // type leaves both empty.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.CNPJ = string.Empty;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.CNPJ = string.Empty;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.CPF = string.Empty;
                }

                // The carrier name passes through Pegar_Texto_Acertado.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                // Only a legal entity sends an IE, reduced to its digits.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.IE = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The full address is passed through Pegar_Texto_Acertado, cut to 60
                    // characters and trimmed.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.xEnder = string.Empty;
                }

                // xMun is filled only when the carrier has a city with a non-blank name.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.xMun = string.Empty;
                }

                // The carrier UF is left unset when the city has a UF row but its code is blank.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.UF = string.Empty;
                }

                NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow.transpRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.transporta.AddtransportaRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_transportaRow);
            }

            // The vehicle row is created even when there is no plate, but it is added only inside
            // the plate check.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.veicTranspRow NFe_400_pl_009_V4_NT_2016_002_v1_50_veicTranspRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.veicTransp.NewveicTranspRow();
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                // Hyphens and spaces are removed from the plate, and its last 7 characters are
                // kept in upper case. The vehicle row is added only when a plate remains.
                if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                {
                    // Example: "abc-1234" gives "ABC1234", and "XY ABC1234" keeps its last seven
                    // characters, "ABC1234".
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_veicTranspRow.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();
                    // A blank vehicle UF is written as empty.
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_veicTranspRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                    }
                    else
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_veicTranspRow.UF = string.Empty;
                    }
                    // RNTC is copied as stored.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_veicTranspRow.RNTC = objNota_Fiscal.Transporte.RNTC;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_veicTranspRow.transpRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.veicTransp.AddveicTranspRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_veicTranspRow);
                }
            }

            // The vol row is created first, filled field by field and added only when at least one
            // field was informed.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.volRow NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.vol.NewvolRow();
            // A volume row is added only if at least one quantity, kind, brand, number or weight
            // was given.
            bool bln_Informou_Info_Transporte = false;
            // The quantity is converted to a number first, and only a positive value marks the
            // volume as informed.
            if (Convert.ToDouble(objNota_Fiscal.Transporte.Quantidade) > 0)
            {
                // The quantity is written as a whole number with 0 decimal places.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.qVol = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                bln_Informou_Info_Transporte = true;
            }
            else
            {
                // When no quantity is given, zero is written, and the row is then added only if
                // another field was informed.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.qVol = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                bln_Informou_Info_Transporte = true;
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.esp = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                bln_Informou_Info_Transporte = true;
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.marca = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                bln_Informou_Info_Transporte = true;
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                // Weights use 3 decimal places when positive.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.pesoL = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                bln_Informou_Info_Transporte = true;
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.pesoL = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.pesoB = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                bln_Informou_Info_Transporte = true;
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.pesoB = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            // vol is linked to transp only here.
            if (bln_Informou_Info_Transporte)
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow.transpRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_transpRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.vol.AddvolRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_volRow);
            }


            // Billing is written only when the note has titles and is not model 65.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.cobrRow NFe_400_pl_009_V4_NT_2016_002_v1_50_cobrRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.cobr.NewcobrRow();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_cobrRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.cobr.AddcobrRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_cobrRow);

                // dbl_Total_Duplicatas adds up the emission value of each included title, and
                // ind_Duplicata numbers them.
                double dbl_Total_Duplicatas = 0;
                int ind_Duplicata = 1;
                // Renegotiated titles are left out of the duplicates. nDup counts only the titles
                // that are included, as 001, 002 and so on.
                foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    if (objTitulo_Receber.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.dupRow NFe_400_pl_009_V4_NT_2016_002_v1_50_dupRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.dup.NewdupRow();
                        // Example: the second included title gets "002".
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_dupRow.nDup = Texto.Preencher_Zeros(ind_Duplicata.ToString(), 3);
                        // The due date is the title's original due date, written as yyyy-MM-dd.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_dupRow.dVenc = objTitulo_Receber.Vencimento_Original.ToString("yyyy-MM-dd");
                        // vDup is the title's emission value with 2 decimal places.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_dupRow.vDup = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objTitulo_Receber.Valor_Emissao, 2);
                        dbl_Total_Duplicatas += objTitulo_Receber.Valor_Emissao;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_dupRow.cobrRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_cobrRow;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.dup.AdddupRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_dupRow);
                        ind_Duplicata += 1;
                    }
                }

                // The fat block is written only when the included duplicates add up to more than
                // zero. Both vOrig and vLiq equal that sum, with no discount.
                if (dbl_Total_Duplicatas > 0)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.fatRow NFe_400_pl_009_V4_NT_2016_002_v1_50_fatRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.fat.NewfatRow();
                    // nFat is the note number as stored, not the Int64 form written in nNF.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_fatRow.nFat = objNota_Fiscal.Numero;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_fatRow.vOrig = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Total_Duplicatas, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_fatRow.vDesc = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_fatRow.vLiq = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(dbl_Total_Duplicatas, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_fatRow.cobrRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_cobrRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.fat.AddfatRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_fatRow);
                }
            }

            // The pag row is always added, with vTroco zero, and every detPag row links to it.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.pagRow NFe_400_pl_009_V4_NT_2016_002_v1_50_pagRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.pag.NewpagRow();
            NFe_400_pl_009_V4_NT_2016_002_v1_50_pagRow.vTroco = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            NFe_400_pl_009_V4_NT_2016_002_v1_50_pagRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.pag.AddpagRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_pagRow);


            // With titles, the payment details come from the titles; without any title, a single
            // detail of type 90 is written.
            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // A payment detail is added for each title that was not renegotiated into
                    // other titles. This filter differs from the one used for duplicates.
                    if (objTitulo_Receber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        pl_009_V4_NT_2016_002_v1_50.NewDataSet.detPagRow NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.detPag.NewdetPagRow();

                        // The payment indicator is computed from the whole note, so every detail
                        // gets the same indPag.
                        clsNota_Fiscal_Propria.eNFe_IndPag eNFe_IndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();

                        if (eNFe_IndPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        {
                            // An indicator other than Outros is written as its enum number, while
                            // Outros leaves indPag empty.
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        }
                        else
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.indPag = string.Empty;

                        if (objTitulo_Receber.Tipo_Pagamento != null)
                        {
                            // The payment type code is padded to 2 digits. A title with no payment
                            // type is sent as "99".
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.tPag = Texto.Preencher_Zeros(((int)objTitulo_Receber.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                        }
                        else
                        {
                            NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.tPag = "99";
                        }

                        // vPag is the title's emission value.
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.vPag = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objTitulo_Receber.Valor_Emissao, 2);
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.pagRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_pagRow;
                        NFe_400_pl_009_V4_NT_2016_002_v1_50.detPag.AdddetPagRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow);
                    }
                }

                // If every title was skipped, one payment detail of type 99 is added for the full
                // note total. This way pag always has a detail.
                if (NFe_400_pl_009_V4_NT_2016_002_v1_50.detPag.Count == 0)
                {
                    pl_009_V4_NT_2016_002_v1_50.NewDataSet.detPagRow NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.detPag.NewdetPagRow();

                    // The fallback detail uses the same indicator rule as the title details.
                    clsNota_Fiscal_Propria.eNFe_IndPag eNFe_IndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();

                    if (eNFe_IndPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                        NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.indPag = string.Empty;

                    NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.tPag = "99";

                    // The fallback detail carries the full note total.
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.vPag = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                    NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.pagRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_pagRow;
                    NFe_400_pl_009_V4_NT_2016_002_v1_50.detPag.AdddetPagRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow);
                }
            }
            else
            {
                // A note with no titles gets a single detail with type 90 and value 0.
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.detPagRow NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.detPag.NewdetPagRow();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.indPag = string.Empty;
                // This detail has type 90, an empty indPag and a vPag of zero.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.tPag = "90";

                NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.vPag = EVRANO.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow.pagRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_pagRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.detPag.AdddetPagRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_detPagRow);
            }

            // The infAdic row is always added, and infCpl is built from several optional parts.
            pl_009_V4_NT_2016_002_v1_50.NewDataSet.infAdicRow NFe_400_pl_009_V4_NT_2016_002_v1_50_infAdicRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.infAdic.NewinfAdicRow();
            string stx_Observacao = string.Empty;
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                // The note's own observations start the text, through Pegar_Texto_Acertado.
                stx_Observacao = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            // The observation is built in this order: user notes, our order, customer order,
            // transparency text and DIFAL text. Each part is added only when it has content.
            if (BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (stx_Observacao != string.Empty)
                    {
                        // Example: observation "OBS" and order "123" give "OBS [NOSSO
                        // PEDIDO:123]".
                        stx_Observacao = string.Format("{0} [NOSSO PEDIDO:{1}]", stx_Observacao, objNota_Fiscal.Nosso_Pedido);
                    }
                    else
                    {
                        stx_Observacao = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                    }
                }
            }

            // The customer-order part depends on its own branch parameter.
            if (BriveVan.Objetos.Administracao.clsParametro.Pegar(this.myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (stx_Observacao != string.Empty)
                    {
                        // Example: "OBS [NOSSO PEDIDO:123]" with customer order "PC9" gives "OBS
                        // [NOSSO PEDIDO:123] [SEU PEDIDO:PC9]".
                        stx_Observacao = string.Format("{0} [SEU PEDIDO:{1}]", stx_Observacao, objNota_Fiscal.Pedido_Cliente);
                    }
                    else
                    {
                        stx_Observacao = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // The transparency text is appended after a space.
                stx_Observacao = string.Format("{0} {1}", stx_Observacao, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                // The DIFAL text is appended last, also after a space.
                stx_Observacao = string.Format("{0} {1}", stx_Observacao, objNota_Fiscal.Observacoes_DIFAL);
            }

            if (!string.IsNullOrWhiteSpace(stx_Observacao))
            {
                // The whole text passes through Pegar_Texto_Acertado once more.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_infAdicRow.infCpl = Pegar_Texto_Acertado(stx_Observacao);
            }
            else
            {
                NFe_400_pl_009_V4_NT_2016_002_v1_50_infAdicRow.infCpl = string.Empty;
            }
            // infAdFisco is always empty.
            NFe_400_pl_009_V4_NT_2016_002_v1_50_infAdicRow.infAdFisco = string.Empty;
            NFe_400_pl_009_V4_NT_2016_002_v1_50_infAdicRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
            NFe_400_pl_009_V4_NT_2016_002_v1_50.infAdic.AddinfAdicRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_infAdicRow);

            // The export block is written only when a boarding UF is set.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.exportaRow NFe_400_pl_009_V4_NT_2016_002_v1_50_exportaRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.exporta.NewexportaRow();
                // UFSaidaPais is the boarding UF and xLocExporta the boarding place, while
                // xLocDespacho is always empty.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_exportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_exportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_exportaRow.xLocDespacho = string.Empty;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_exportaRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.exporta.AddexportaRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_exportaRow);
            }

            // The purchase block is added whenever the note has a customer order, whatever the
            // per-item order numbers are.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                pl_009_V4_NT_2016_002_v1_50.NewDataSet.compraRow NFe_400_pl_009_V4_NT_2016_002_v1_50_compraRow = NFe_400_pl_009_V4_NT_2016_002_v1_50.compra.NewcompraRow();
                // xNEmp and xCont are always empty.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_compraRow.xNEmp = string.Empty;
                // The customer order in the purchase block is cut to 60 characters.
                NFe_400_pl_009_V4_NT_2016_002_v1_50_compraRow.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                NFe_400_pl_009_V4_NT_2016_002_v1_50_compraRow.xCont = string.Empty;
                NFe_400_pl_009_V4_NT_2016_002_v1_50_compraRow.infNFeRow = NFe_400_pl_009_V4_NT_2016_002_v1_50_infNFeRow;
                NFe_400_pl_009_V4_NT_2016_002_v1_50.compra.AddcompraRow(NFe_400_pl_009_V4_NT_2016_002_v1_50_compraRow);
            }

            // The out dataset is assigned only here, after every block has been added.
            dsNFe_400_pl_009_V4_NT_2016_002_v1_50 = NFe_400_pl_009_V4_NT_2016_002_v1_50;
            // True means that both the dataset and the access key are set.
            return true;
        }
    }
}
