/*
 * Builds block E of an EFD ICMS/IPI file for one branch and period. As it goes, it adds to block 0
 * the participants, items and units that the block E documents refer to. MontaSped_Bloco_E creates
 * the E100, E200 and E500 record objects itself, fills them from stored adjustment rows and from
 * the fiscal document tables read through ConexaoSqlClient, and attaches each finished record to
 * the E001 lists of objSped. Queries that filter by the branch through @site go through
 * Carregar_DataSet_Filial, while the others write the branch key and the dates straight into the
 * SQL text. The caller must already have computed the ICMS and IPI debit and credit totals,
 * because this code only copies them into E110 and E520.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

using CALTARIX;
using Funcoes = CALTARIX.Funcoes;
using CALTARIX.SPED.Std;
using SPED_ICMS_IPI = CALTARIX.SPED.Std.ICMS_IPI;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Runs a query whose @site is the given branch's key.
        /// </summary>
        private static System.Data.DataSet Carregar_DataSet_Filial(ConexaoSqlClient objConexao, string sSql, clsFilial objFilial)
        {
            // The query runs through sp_executesql so that @site inside sSql is a real bound
            // parameter and not spliced text. sSql may use @site but no other parameter, because
            // @params declares only that one and an undeclared name makes the call fail.
            Stored_Procedure objSP = new Stored_Procedure("sp_executesql");
            // @stmt carries the query text unchanged. sp_executesql requires it as Unicode text,
            // which is why it is typed NVarChar and not VarChar like the branch key.
            objSP.Adicionar_Parametro("@stmt", System.Data.SqlDbType.NVarChar, sSql);
            // sp_executesql matches this declaration against the named argument added next. The
            // name and type here must agree with that argument, or the statement is rejected
            // before any row is read.
            objSP.Adicionar_Parametro("@params", System.Data.SqlDbType.NVarChar, "@site VARCHAR(MAX)");
            // The branch key is bound as VarChar. Every query sent through this method filters
            // with fiou_site = @site, so that value limits the rows to one branch.
            objSP.Adicionar_Parametro("@site", System.Data.SqlDbType.VarChar, objFilial.ID);
            // Runs the procedure on the connection the caller already holds, so it shares that
            // connection's session. The result set is then read back from the same
            // Stored_Procedure object and not from the connection.
            objConexao.Carregar_Stored_Procedure(objSP);
            // Callers index Tables[0] directly, so the statement given here must produce at least
            // one result set. Both queries built below do, including the sum query, which always
            // yields a row.
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Gera o Bloco E, referente a apuração do ICMS.
        /// </summary>
        private static void MontaSped_Bloco_E(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final,
            bool bGerarEntradas, bool bGerarSaidas, ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI, ref decimal dCreditos_IPI,
            bool bUsar_CNPJ_Cod_Participante)
        {
            // Builds block E of the file in three parts: the ICMS assessment (E100/E110 with
            // E111/E113 adjustments), one ST assessment per state (E200/E210 with E220/E240), and
            // the IPI assessment (E500/E510/E520). The debit and credit totals come in by ref and
            // are only read here. Along the way, new participant (0150), item (0200) and unit
            // (0190) records are appended to block 0, so this must run while block 0 is still open
            // to additions.
            StringBuilder sbSQL = new StringBuilder();

            //-------------------------------------------------------------------------------------------------------------------------
            // Bloco E
            OnMudanca_StatusEvent("Gerando Bloco E", 0, 0);
            // A single E100 covers the whole period. Its E110 is filled from the totals passed in,
            // and the E111 adjustments loaded below are attached to it as children.
            SPED_ICMS_IPI.Registro_E100 objRegistro_E100 = new SPED_ICMS_IPI.Registro_E100();
            // The full DateTime values are stored as given. Only the SQL filters below round the
            // period out to whole days.
            objRegistro_E100.DT_INI = dData_Inicio;
            objRegistro_E100.DT_FIN = dData_Final;

            decimal dDebito_Especial_ICMS = 0;
            decimal dCredito_Presumido_ICMS = 0;
            decimal dCredito_Financeiro_ICMS = 0;

            decimal dDebito_Especial_IPI = 0;
            decimal dCredito_Presumido_IPI = 0;
            decimal dCredito_Financeiro_IPI = 0;

            // dDebitos_Especiais and dCreditos_Especiais hold the two sides of the ICMS balance,
            // and dSaldo holds their difference. All three start at zero and are assigned once,
            // below, before they are read.
            decimal dDebitos_Especiais = 0;
            decimal dCreditos_Especiais = 0;
            decimal dSaldo = 0;

            // VL_TOT_DEBITOS takes the caller's ICMS debit total as it is. The adjustment and
            // reversal fields that follow are fixed at zero, so the E111 values loaded later hang
            // under E110 as children but are not added into these totals.
            objRegistro_E100.Registro_E110.VL_TOT_DEBITOS = dDebitos_ICMS;
            objRegistro_E100.Registro_E110.VL_AJ_DEBITOS = 0;
            objRegistro_E100.Registro_E110.VL_TOT_AJ_DEBITOS = 0;
            objRegistro_E100.Registro_E110.VL_ESTORNOS_CRED = 0;
            // VL_TOT_CREDITOS copies dCreditos_ICMS in the same way. No earlier credit balance
            // enters the calculation, because VL_SLD_CREDOR_ANT is set to 0 two lines below.
            objRegistro_E100.Registro_E110.VL_TOT_CREDITOS = dCreditos_ICMS;
            objRegistro_E100.Registro_E110.VL_AJ_CREDITOS = 0;
            objRegistro_E100.Registro_E110.VL_TOT_AJ_CREDITOS = 0;
            objRegistro_E100.Registro_E110.VL_ESTORNOS_DEB = 0;
            objRegistro_E100.Registro_E110.VL_SLD_CREDOR_ANT = 0;

            // Every extra term here is still zero, so the total equals dDebitos_ICMS. Any value
            // given to the special-debit variables above must be set before this line, or it will
            // not reach the balance.
            dDebitos_Especiais = dDebitos_ICMS + dDebito_Especial_ICMS + dDebito_Especial_IPI + dDebito_Especial_ICMS + dDebito_Especial_IPI;
            // As with debits, the presumed and financial credit terms are zero at this point, so
            // the total equals dCreditos_ICMS.
            dCreditos_Especiais = dCreditos_ICMS + dCredito_Presumido_ICMS + dCredito_Financeiro_ICMS + dCredito_Presumido_IPI + dCredito_Financeiro_IPI;

            // A positive result is tax owed and a negative one is credit carried forward. Example:
            // debits 1000 and credits 1200 give -200.
            dSaldo = dDebitos_Especiais - dCreditos_Especiais;

            // A zero balance takes this branch, so VL_SLD_APURADO and VL_ICMS_RECOLHER are both 0
            // and nothing is carried.
            if (dSaldo >= 0)
            {
                // With a balance of zero or more, the same amount is both the assessed balance and
                // the ICMS to pay. Example: debits 1200 and credits 1000 give 200 in
                // VL_SLD_APURADO and 200 in VL_ICMS_RECOLHER, with nothing to carry.
                objRegistro_E100.Registro_E110.VL_SLD_APURADO = dSaldo;
                objRegistro_E100.Registro_E110.VL_SLD_CREDOR_TRANSPORTAR = 0;
                // The subtracted term is a literal zero and VL_TOT_DED is also set to zero further
                // down, so the amount to pay always equals dSaldo in this branch.
                objRegistro_E100.Registro_E110.VL_ICMS_RECOLHER = (dSaldo) - 0;
            }
            else
            {
                // A negative balance leaves nothing assessed and nothing to pay. The whole
                // difference moves into the credit to carry on the next line.
                objRegistro_E100.Registro_E110.VL_SLD_APURADO = 0;
                // The credit carried forward is stored as a positive number. Example: a balance of
                // -200 gives VL_SLD_CREDOR_TRANSPORTAR = 200 and VL_ICMS_RECOLHER = 0.
                objRegistro_E100.Registro_E110.VL_SLD_CREDOR_TRANSPORTAR = dSaldo * -1;
                objRegistro_E100.Registro_E110.VL_ICMS_RECOLHER = 0;
            }

            // Deductions are fixed at zero after both branches, which matches the amount to pay
            // having been set straight from dSaldo with nothing deducted.
            objRegistro_E100.Registro_E110.VL_TOT_DED = 0;

            // DEB_ESP is written as zero whatever the special-debit terms in the balance sum hold.
            objRegistro_E100.Registro_E110.DEB_ESP = 0;

            //---
            // E111 - Registro de Ajustes
            sbSQL = new StringBuilder();
            // SELECT * brings every stored column. The loop reads only se111_id, se111_saaic_id,
            // se111_descricao_complementar and se111_valor by name, so a query change must keep
            // those four columns.
            sbSQL.Append("SELECT * ");
            // The E111 rows are filtered only by reference date, with no branch column in the
            // condition. Every stored adjustment in the period therefore goes into this branch's
            // E110.
            sbSQL.Append("FROM SPED_Registro_E111 ");
            // The bounds are formatted as text covering midnight of the first day through the last
            // second of the final day, and BETWEEN includes both ends. The date format must stay
            // in this year-month-day shape for the database to read it as intended.
            sbSQL.AppendFormat("WHERE se111_data_referencia BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));

            // The whole result is loaded into memory before the loop starts. A period with no rows
            // gives an E110 with an empty E111 list, and its totals are unaffected either way.
            DataSet dsRegistros_Ajustes = objConexao.Carregar_DataSet(sbSQL.ToString());
            foreach (DataRow drRegistro_Ajuste in dsRegistros_Ajustes.Tables[0].Rows)
            {
                // Each stored row becomes one E111. It is attached to the E110 only after all its
                // E113 children have been built and added.
                SPED_ICMS_IPI.Registro_E111 objRegistro_E110_Ajuste = new SPED_ICMS_IPI.Registro_E111();
                // The adjustment code is copied as stored in se111_saaic_id, with no check or
                // reformatting.
                objRegistro_E110_Ajuste.COD_AJ_APUR = drRegistro_Ajuste["se111_saaic_id"].ToString();
                // A null description becomes an empty string through ToString, so DESCR_COMPL_AJ
                // is never null.
                objRegistro_E110_Ajuste.DESCR_COMPL_AJ = drRegistro_Ajuste["se111_descricao_complementar"].ToString();
                // Convert.ToDecimal throws on a database null, so se111_valor must hold a value in
                // every row of the period, or the whole block fails at this point.
                objRegistro_E110_Ajuste.VL_AJ_APUR = Convert.ToDecimal(drRegistro_Ajuste["se111_valor"]);

                // E113 - Documentos dos ajustes de apuração
                sbSQL = new StringBuilder();
                sbSQL.Append("SELECT * ");
                // Each E113 child row points back to its parent through se113_se111_id, and that
                // column is matched to the parent's se111_id below.
                sbSQL.Append("FROM SPED_Registro_E113 ");
                // One extra query runs for each E111 row to fetch its E113 documents, keyed by
                // se111_id.
                sbSQL.AppendFormat("WHERE se113_se111_id = {0}", drRegistro_Ajuste["se111_id"].ToString());

                // This runs once per E111 row. An adjustment with no stored documents still
                // produces its E111, with an empty E113 list.
                DataSet dsRegistro_E113 = objConexao.Carregar_DataSet(sbSQL.ToString());
                foreach (DataRow drRegistro_E113 in dsRegistro_E113.Tables[0].Rows)
                {
                    // The record starts with its default field values. It is filled only when the
                    // referenced item loads, and it is appended either way at the end of the loop.
                    SPED_ICMS_IPI.Registro_E113 objRegistro_E113 = new SPED_ICMS_IPI.Registro_E113();
                    // A non-empty se113_fiot_fkey means the document is an outgoing invoice item
                    // of the company's own. Otherwise the row is treated as a third-party item
                    // through se113_fiit_fkey. A database null becomes an empty string through
                    // ToString and so also falls into the third-party branch.
                    if (drRegistro_E113["se113_fiot_fkey"].ToString() != string.Empty)
                    {
                        clsNota_Fiscal_Propria_Item objNota_Propria_Item = new clsNota_Fiscal_Propria_Item(null, objConexao);
                        // Pkey must be set before Carregar is called, because Carregar decides
                        // from it which item loads and whether the branch below runs at all.
                        objNota_Propria_Item.Pkey = drRegistro_E113["se113_fiot_fkey"].ToString();
                        // If the item does not load, the E113 below is still appended at the end
                        // of the loop, with its fields left at their defaults.
                        if (objNota_Propria_Item.Carregar())
                        {
                            // Starts as null, and every branch of the code rule below assigns it.
                            // Whenever the item loads, COD_PART and the 0150 lookup therefore
                            // receive a computed code.
                            string sCod_Participante = null;
                            // Participant code rule: with bUsar_CNPJ_Cod_Participante off, it is
                            // "F" or "C" followed by the internal code, e.g. supplier 123 gives
                            // "F123". With it on, it is the cleaned CNPJ for a legal entity, or
                            // only the digits of the CPF otherwise. Any recipient that is not a
                            // supplier is coded as a client.
                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                            {
                                // In the internal-code form the prefix separates the two
                                // registries. A supplier and a client that share internal code 10
                                // still get different participant codes, "F10" and "C10".
                                if (!bUsar_CNPJ_Cod_Participante)
                                    sCod_Participante = "F" + objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo;
                                else
                                {
                                    // A legal entity is coded by its CNPJ passed through
                                    // Limpar_CNPJ_CPF. Any other type of person is coded by only
                                    // the digits taken from the CPF.
                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                        sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                                    else
                                        sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                                }
                            }
                            else
                            {
                                // In this branch the recipient is read through
                                // Destinatario.Cliente, whether or not Eh_Cliente is set.
                                if (!bUsar_CNPJ_Cod_Participante)
                                    sCod_Participante = "C" + objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo;
                                else
                                {
                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                        sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                                    else
                                        sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                                }
                            }

                            // The same participant code is written to E113 and used as the 0150
                            // key below, so both stay consistent.
                            objRegistro_E113.COD_ITEM = objNota_Propria_Item.Codigo;
                            // For the company's own invoices the model comes through the fiscal
                            // series object, which therefore has to be loaded together with its
                            // Modelo.
                            objRegistro_E113.COD_MOD = objNota_Propria_Item.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                            objRegistro_E113.COD_PART = sCod_Participante;
                            objRegistro_E113.DT_DOC = objNota_Propria_Item.Nota_Fiscal_Propria.Data_Emissao;
                            // Convert.ToInt32 throws if the invoice number is not numeric or is
                            // beyond the Int32 range, and that aborts the whole block.
                            objRegistro_E113.NUM_DOC = Convert.ToInt32(objNota_Propria_Item.Nota_Fiscal_Propria.Numero);
                            // SER is the series text taken from the same fiscal series object as
                            // the model.
                            objRegistro_E113.SER = objNota_Propria_Item.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                            // SUB is written as an empty string for every document in this method.
                            objRegistro_E113.SUB = string.Empty;
                            // The adjusted value comes from the stored E113 row and not from the
                            // amounts of the invoice item, so it stays exactly as the adjustment
                            // was recorded.
                            objRegistro_E113.VL_AJ_ITEM = Convert.ToDecimal(drRegistro_E113["se113_valor"]);
                            // Without an access key, CHV_DOCe is written as an empty string and
                            // never left null.
                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objNota_Propria_Item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                                objRegistro_E113.CHV_DOCe = objNota_Propria_Item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            else
                                objRegistro_E113.CHV_DOCe = string.Empty;

                            // 0150 is deduplicated by participant code. When the code is
                            // CNPJ-based, two registrations sharing a CNPJ produce one record,
                            // which holds the data of whichever came first.
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante))
                            {
                                // The new 0150 goes into block 0 straight away. A later row with
                                // the same participant code then finds it through
                                // Existe_Registro_0150 and adds nothing.
                                SPED_ICMS_IPI.Registro_0150 objRegistro_0150 = new SPED_ICMS_IPI.Registro_0150();
                                // If the recipient is neither client nor supplier, no branch runs,
                                // and the record is added with only its default fields.
                                if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                                {
                                    // The data source here is chosen by testing Eh_Cliente first,
                                    // while the code above was chosen by testing Eh_Fornecedor
                                    // first. A recipient flagged as both gets an F code together
                                    // with the client's name and address.
                                    objRegistro_0150.COD_PART = sCod_Participante;
                                    objRegistro_0150.NOME = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                    // When the city is missing, both country and municipality
                                    // codes are written empty. When only the country is missing,
                                    // the municipality code is still filled.
                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objRegistro_0150.COD_PAIS = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                    // CNPJ and CPF are copied without cleaning. With the CNPJ
                                    // option on, COD_PART holds the cleaned digits while these
                                    // fields keep whatever formatting is stored.
                                    objRegistro_0150.CNPJ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                    objRegistro_0150.CPF = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                    // IE_RG goes into IE unchanged.
                                    objRegistro_0150.IE = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;

                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        // This second null check repeats the first one. When the
                                        // city is missing, COD_MUN and COD_PAIS are therefore both
                                        // empty.
                                        objRegistro_0150.COD_MUN = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = string.Empty;
                                    }

                                    // SUFRAMA and the address fields are copied from
                                    // Endereco_Comercial as they are stored, with no trimming or
                                    // formatting.
                                    objRegistro_0150.SUFRAMA = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                    objRegistro_0150.END_ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                                }
                                else if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                {
                                    // The supplier branch uses the same mapping, field by field,
                                    // as the client branch, with every value taken from
                                    // Destinatario.Fornecedor.
                                    objRegistro_0150.COD_PART = sCod_Participante;
                                    objRegistro_0150.NOME = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objRegistro_0150.COD_PAIS = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                    objRegistro_0150.CNPJ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                    objRegistro_0150.CPF = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                    objRegistro_0150.IE = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;

                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        objRegistro_0150.COD_MUN = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = string.Empty;
                                    }

                                    objRegistro_0150.SUFRAMA = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                    objRegistro_0150.END_ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                                }

                                objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                            }

                            // Registra 0200
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objNota_Propria_Item.Codigo))
                            {
                                // An item gets its 0200 only the first time its code appears. The
                                // key is the item's Codigo, which is the same value written to
                                // E113.COD_ITEM above.
                                SPED_ICMS_IPI.Registro_0200 objRegistro_0200 = new SPED_ICMS_IPI.Registro_0200();
                                objRegistro_0200.COD_ITEM = objNota_Propria_Item.Codigo;
                                // The description comes from the invoice item. The first document
                                // seen for a code therefore fixes the 0200 text for every later
                                // use of that code.
                                objRegistro_0200.DESCR_ITEM = objNota_Propria_Item.Descricao;
                                objRegistro_0200.COD_BARRA = objNota_Propria_Item.Produto.Codigo_GTIN;
                                // COD_ANT_ITEM, EX_IPI and COD_LST are written empty at every
                                // place in this method that builds a 0200.
                                objRegistro_0200.COD_ANT_ITEM = string.Empty;
                                // UNID_INV takes the unit's ID, and the matching 0190 is added a
                                // few lines below under that same ID.
                                objRegistro_0200.UNID_INV = objNota_Propria_Item.Produto.Unidade_Medida.ID;
                                objRegistro_0200.TIPO_ITEM = objNota_Propria_Item.Produto.SPED_Tipo_Item.Tipo;
                                // The NCM is copied as stored, and COD_GEN is then taken from it.
                                objRegistro_0200.COD_NCM = objNota_Propria_Item.Produto.NCM;
                                objRegistro_0200.EX_IPI = string.Empty;
                                // COD_GEN is the first two characters of the NCM, e.g. "84713012"
                                // gives "84".
                                objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(objNota_Propria_Item.Produto.NCM, 2);
                                objRegistro_0200.COD_LST = string.Empty;
                                // ALIQ_ICMS and CEST come from the product record and not from the
                                // invoice item, so they do not depend on which document registered
                                // the item first.
                                objRegistro_0200.ALIQ_ICMS = objNota_Propria_Item.Produto.ICMS_Aliquota;
                                objRegistro_0200.CEST = objNota_Propria_Item.Produto.Codigo_CEST;
                                // 0200 is added before the 0190 check runs. That check sits inside
                                // the new-item branch, so an item that is already registered never
                                // adds a unit here.
                                objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                // The unit is registered by its ID so that UNID_INV above always
                                // has a matching 0190 in the file.
                                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objNota_Propria_Item.Produto.Unidade_Medida.ID))
                                {
                                    // The 0190 is built by its constructor from the unit's ID and
                                    // Nome, the same ID that UNID_INV uses.
                                    objSped.Registro_0000.Registro_0001.Registros_0190.Add(new SPED_ICMS_IPI.Registro_0190(objNota_Propria_Item.Produto.Unidade_Medida.ID, objNota_Propria_Item.Produto.Unidade_Medida.Nome));
                                }
                            }
                        }
                        // The loaded item is released after this row. Each E113 row creates and
                        // loads its own item object.
                        objNota_Propria_Item = null;
                    }
                    else
                    {
                        // The third-party item is built and loaded the same way as the company's
                        // own item, with the shared connection and a key taken from the stored
                        // row.
                        clsNota_Fiscal_Terceiros_Item objNota_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
                        // Reached for any row whose own-invoice key is empty, whether or not
                        // se113_fiit_fkey is set.
                        objNota_Terceiros_Item.Pkey = drRegistro_E113["se113_fiit_fkey"].ToString();
                        if (objNota_Terceiros_Item.Carregar())
                        {
                            string sCod_Participante = null;
                            // For third-party documents, the participant is the issuer (Emitente),
                            // not the recipient. The F/C and CNPJ/CPF coding rule is the same as
                            // for own invoices.
                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                // The code form is the same one used for own invoices. A supplier
                                // that appears as an issuer here and as a recipient elsewhere
                                // therefore shares one participant code and one 0150.
                                if (!bUsar_CNPJ_Cod_Participante)
                                    sCod_Participante = "F" + objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo;
                                else
                                {
                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                        sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                    else
                                        sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                                }
                            }
                            else
                            {
                                if (!bUsar_CNPJ_Cod_Participante)
                                    sCod_Participante = "C" + objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo;
                                else
                                {
                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                        sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                    else
                                        sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                                }
                            }

                            objRegistro_E113.COD_ITEM = objNota_Terceiros_Item.Codigo;
                            // Third-party documents carry model and series directly on the invoice
                            // rather than through a fiscal series object.
                            objRegistro_E113.COD_MOD = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Modelo.ID;
                            objRegistro_E113.COD_PART = sCod_Participante;
                            objRegistro_E113.DT_DOC = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Data_Emissao;
                            // The invoice number goes through the same Int32 conversion as for own
                            // invoices, with the same failure if it is not a number.
                            objRegistro_E113.NUM_DOC = Convert.ToInt32(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Numero);
                            // SER comes straight from the Serie field of the third-party invoice.
                            objRegistro_E113.SER = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Serie;
                            objRegistro_E113.SUB = string.Empty;
                            objRegistro_E113.VL_AJ_ITEM = Convert.ToDecimal(drRegistro_E113["se113_valor"]);
                            // Here the access key sits directly on the third-party invoice, not
                            // under an electronic-invoice object. An empty or blank key gives an
                            // empty CHV_DOCe.
                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                                objRegistro_E113.CHV_DOCe = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            else
                                objRegistro_E113.CHV_DOCe = string.Empty;

                            // The 0150 check uses the issuer's code. An issuer already registered
                            // through any earlier E113 or E240 adds nothing.
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante))
                            {
                                SPED_ICMS_IPI.Registro_0150 objRegistro_0150 = new SPED_ICMS_IPI.Registro_0150();
                                // As with own invoices, the data source is chosen by testing
                                // Eh_Cliente first, while the code above tested Eh_Fornecedor
                                // first.
                                if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                {
                                    objRegistro_0150.COD_PART = sCod_Participante;
                                    objRegistro_0150.NOME = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objRegistro_0150.COD_PAIS = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                    // The identity fields are copied without formatting, as in the
                                    // own-invoice branch.
                                    objRegistro_0150.CNPJ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                    objRegistro_0150.CPF = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                    objRegistro_0150.IE = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;

                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                    {
                                        objRegistro_0150.COD_MUN = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = string.Empty;
                                    }

                                    objRegistro_0150.SUFRAMA = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                    objRegistro_0150.END_ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                                }
                                else if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                {
                                    objRegistro_0150.COD_PART = sCod_Participante;
                                    objRegistro_0150.NOME = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                        {
                                            objRegistro_0150.COD_PAIS = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                    objRegistro_0150.CNPJ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                    objRegistro_0150.CPF = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                    objRegistro_0150.IE = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;

                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                    {
                                        objRegistro_0150.COD_MUN = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                    }
                                    else
                                    {
                                        objRegistro_0150.COD_MUN = string.Empty;
                                    }

                                    objRegistro_0150.SUFRAMA = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                    objRegistro_0150.END_ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                    objRegistro_0150.NUM = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                    objRegistro_0150.COMPL = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                    objRegistro_0150.BAIRRO = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                                }

                                objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                            }

                            // Registra 0200
                            if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objNota_Terceiros_Item.Codigo))
                            {
                                // The 0200 is registered by the same rules as for own invoices,
                                // keyed by the Codigo of the third-party item.
                                SPED_ICMS_IPI.Registro_0200 objRegistro_0200 = new SPED_ICMS_IPI.Registro_0200();
                                objRegistro_0200.COD_ITEM = objNota_Terceiros_Item.Codigo;
                                objRegistro_0200.DESCR_ITEM = objNota_Terceiros_Item.Descricao;
                                objRegistro_0200.COD_BARRA = objNota_Terceiros_Item.Produto.Codigo_GTIN;
                                objRegistro_0200.COD_ANT_ITEM = string.Empty;
                                objRegistro_0200.UNID_INV = objNota_Terceiros_Item.Produto.Unidade_Medida.ID;
                                objRegistro_0200.TIPO_ITEM = objNota_Terceiros_Item.Produto.SPED_Tipo_Item.Tipo;
                                objRegistro_0200.COD_NCM = objNota_Terceiros_Item.Produto.NCM;
                                objRegistro_0200.EX_IPI = string.Empty;
                                // COD_GEN is again the first two characters of the product NCM.
                                objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(objNota_Terceiros_Item.Produto.NCM, 2);
                                objRegistro_0200.COD_LST = string.Empty;
                                objRegistro_0200.ALIQ_ICMS = objNota_Terceiros_Item.Produto.ICMS_Aliquota;
                                objRegistro_0200.CEST = objNota_Terceiros_Item.Produto.Codigo_CEST;
                                objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                // As above, the unit is added only together with a new item.
                                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objNota_Terceiros_Item.Produto.Unidade_Medida.ID))
                                {
                                    objSped.Registro_0000.Registro_0001.Registros_0190.Add(new SPED_ICMS_IPI.Registro_0190(objNota_Terceiros_Item.Produto.Unidade_Medida.ID, objNota_Terceiros_Item.Produto.Unidade_Medida.Nome));
                                }
                            }
                        }
                        objNota_Terceiros_Item = null;
                    }

                    // One E113 is added per stored row, whichever branch ran and whether or not it
                    // loaded.
                    objRegistro_E110_Ajuste.Registros_E113.Add(objRegistro_E113);
                }

                // The E111, now holding all its E113 children, joins the E110 list in the order
                // the query returned it.
                objRegistro_E100.Registro_E110.Registros_E111.Add(objRegistro_E110_Ajuste);
            }

            //---
            // E200
            objSped.Registro_0000.Registro_E001.Registros_E100.Add(objRegistro_E100);

            sbSQL = new StringBuilder();
            // The state list is the distinct delivery states of qualifying outgoing items with ST
            // value, joined by UNION with the branch's own state. UNION removes duplicates, so the
            // branch state appears exactly once and always gets an E200, even with no ST in the
            // period.
            sbSQL.Append("SELECT DISTINCT fiou_deli_stat AS UF ");
            // Only outgoing items count toward ST. The inner joins also drop any item whose
            // document or movement type row is missing.
            sbSQL.Append("FROM Fiscal_Document_Out_Item ");
            sbSQL.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
            sbSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            // The bounds are the same inclusive whole days as in the E111 query.
            sbSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only documents with status '4' and movement type 'S' take part. The same filters are
            // repeated in the per-state sum below and must stay identical to it.
            sbSQL.Append("    AND fiou_stat = '4'");
            sbSQL.Append("    AND moty_tipo = 'S'");
            // @site is the parameter bound by Carregar_DataSet_Filial, which is why this query
            // runs through that method rather than through Carregar_DataSet.
            sbSQL.Append("    AND fiou_site = @site");
            // Only items with a positive ST value bring their delivery state into the list.
            sbSQL.Append("    AND fiot_icms_valor_subst_trib > 0 ");
            sbSQL.Append("UNION ");
            // The branch state is written as a literal so that it appears in the list regardless
            // of movement.
            sbSQL.AppendFormat("SELECT '{0}'", objFilialEspecifica.Endereco.Cidade.UF.Sigla);
            // The branch's own state is read from Endereco.Cidade.UF.Sigla, so the branch must
            // have its address, city and state loaded before this line runs.
            DataSet dsUFs = Carregar_DataSet_Filial(objConexao, sbSQL.ToString(), objFilialEspecifica);
            // Each listed state, the branch's own included, runs its own sum query and gets its
            // own E200.
            foreach (DataRow drUF in dsUFs.Tables[0].Rows)
            {
                sbSQL = new StringBuilder();
                // ISNULL(SUM(...), 0) makes this query always return one row, with 0 when the
                // state has no ST items. This is the case for the branch's own state in an empty
                // period.
                sbSQL.Append("SELECT ISNULL(SUM(fiot_icms_valor_subst_trib), 0) AS ICMS_ST ");
                sbSQL.Append("FROM Fiscal_Document_Out_Item ");
                sbSQL.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                sbSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                sbSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                sbSQL.Append("    AND fiou_stat = '4'");
                sbSQL.Append("    AND moty_tipo = 'S'");
                sbSQL.Append("    AND fiot_icms_valor_subst_trib > 0");
                // These filters match the list query. Every listed state other than the branch's
                // own therefore has a positive sum.
                sbSQL.Append("    AND fiou_site = @site");
                // Each state in the list runs its own query over the same date range.
                sbSQL.AppendFormat("    AND fiou_deli_stat = '{0}'", drUF["UF"]);
                DataSet dsBase_Calculo = Carregar_DataSet_Filial(objConexao, sbSQL.ToString(), objFilialEspecifica);

                // Because the aggregate above always returns one row, every listed state passes
                // this check.
                if (dsBase_Calculo.Tables[0].Rows.Count > 0)
                {
                    // The ST registration (0015) is added only for the branch's own state, using
                    // the branch IE.
                    if (drUF["UF"].ToString() == objFilialEspecifica.Endereco.Cidade.UF.Sigla)
                    {
                        // Registro_0015 pairs the branch's IE with its state. The branch state
                        // appears exactly once in the list, so one 0015 is added per call.
                        SPED_ICMS_IPI.Registro_0015 objRegistro_0015 = new SPED_ICMS_IPI.Registro_0015();
                        objRegistro_0015.IE_ST = objFilialEspecifica.IE;
                        objRegistro_0015.UF_ST = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
                        objSped.Registro_0000.Registro_0001.Registros_0015.Add(objRegistro_0015);
                    }

                    // Each state gets one E200, spanning the same dates as E100.
                    SPED_ICMS_IPI.Registro_E200 objRegistro_E200 = new SPED_ICMS_IPI.Registro_E200();
                    objRegistro_E200.DT_INI = dData_Inicio;
                    objRegistro_E200.DT_FIN = dData_Final;
                    // The state code is written as the text of the list value, the same text used
                    // in the comparison above and in the E220 prefix filter below.
                    objRegistro_E200.UF = drUF["UF"].ToString();
                    // All ST credits, returns and refunds are fixed at zero. Only the retained
                    // amount comes from the data.
                    objRegistro_E200.Registro_E210.VL_SLD_CRED_ANT_ST = 0;
                    objRegistro_E200.Registro_E210.VL_DEVOL_ST = 0;
                    objRegistro_E200.Registro_E210.VL_RESSARC_ST = 0;
                    objRegistro_E200.Registro_E210.VL_OUT_CRED_ST = 0;
                    objRegistro_E200.Registro_E210.VL_AJ_CREDITOS_ST = 0;
                    // The retained ST is the period sum for this state. Example: items with 30 and
                    // 20 of ST give 50.
                    objRegistro_E200.Registro_E210.VL_RETENÇAO_ST = Convert.ToDecimal(dsBase_Calculo.Tables[0].Rows[0]["ICMS_ST"]);
                    objRegistro_E200.Registro_E210.VL_OUT_DEB_ST = 0;
                    objRegistro_E200.Registro_E210.VL_AJ_DEBITOS_ST = 0;
                    // The same sum is also written as the previous balance owed and as the amount
                    // to pay. With all credits and deductions at zero, the amount due equals the
                    // retention: 50 retained means 50 to pay.
                    objRegistro_E200.Registro_E210.VL_SLD_DEV_ANT_ST = Convert.ToDecimal(dsBase_Calculo.Tables[0].Rows[0]["ICMS_ST"]);
                    // Deductions are zero, so the amount to pay is the full retained sum.
                    objRegistro_E200.Registro_E210.VL_DEDUÇÕES_ST = 0;
                    objRegistro_E200.Registro_E210.VL_ICMS_RECOL_ST = Convert.ToDecimal(dsBase_Calculo.Tables[0].Rows[0]["ICMS_ST"]);
                    // No ST credit is carried forward and no special debit is recorded, whatever
                    // the retained value.
                    objRegistro_E200.Registro_E210.VL_SLD_CRED_ST_TRANSPORTAR = 0;
                    objRegistro_E200.Registro_E210.DEB_ESP_ST = 0;

                    // E220
                    sbSQL = new StringBuilder();
                    // SELECT * again. The loop reads only se220_id, se220_saaic_id,
                    // se220_descricao_complementar and se220_valor by name.
                    sbSQL.Append("SELECT * ");
                    sbSQL.Append("FROM SPED_Registro_E220 ");
                    // The bounds are the same inclusive whole days as for E111.
                    sbSQL.AppendFormat("WHERE se220_data_referencia BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                    // E220 adjustments are matched to a state by the first two characters of their
                    // code, e.g. a code starting "SP" goes only to the SP assessment. Adjustments
                    // whose prefix matches no listed state are never read.
                    sbSQL.AppendFormat("    AND LEFT(se220_saaic_id, 2) = '{0}'", drUF["UF"].ToString());
                    // The E220 rows are loaded once for each listed state, and each call returns
                    // only the rows whose code prefix matches that state.
                    DataSet dsRegistro_E220 = objConexao.Carregar_DataSet(sbSQL.ToString());

                    foreach (DataRow drRegistro_E220 in dsRegistro_E220.Tables[0].Rows)
                    {
                        // The mapping follows E111: code and description as text, and the value
                        // through Convert.ToDecimal, which throws if se220_valor is null.
                        SPED_ICMS_IPI.Registro_E220 objRegistro_E220_Ajuste = new SPED_ICMS_IPI.Registro_E220();
                        objRegistro_E220_Ajuste.COD_AJ_APUR = drRegistro_E220["se220_saaic_id"].ToString();
                        objRegistro_E220_Ajuste.DESCR_COMPL_AJ = drRegistro_E220["se220_descricao_complementar"].ToString();
                        objRegistro_E220_Ajuste.VL_AJ_APUR = Convert.ToDecimal(drRegistro_E220["se220_valor"]);

                        // E240 - Registros de Ajuste de apuração
                        sbSQL = new StringBuilder();
                        sbSQL.Append("SELECT * ");
                        sbSQL.Append("FROM SPED_Registro_E240 ");
                        // One query runs per E220 row to fetch its E240 documents, keyed by
                        // se220_id.
                        sbSQL.AppendFormat("WHERE se240_se220_id = {0}", drRegistro_E220["se220_id"].ToString());
                        DataSet dsRegistros_E240 = objConexao.Carregar_DataSet(sbSQL.ToString());

                        foreach (DataRow drRegistro_E240 in dsRegistros_E240.Tables[0].Rows)
                        {
                            // As with E113, the record keeps its defaults unless the referenced
                            // item loads.
                            SPED_ICMS_IPI.Registro_E240 objRegistro_E240 = new SPED_ICMS_IPI.Registro_E240();
                            // The same own/third-party split as E113 applies. An empty
                            // se240_fiot_fkey, or a database null, selects the third-party item
                            // through se240_fiit_fkey.
                            if (drRegistro_E240["se240_fiot_fkey"].ToString() != string.Empty)
                            {
                                clsNota_Fiscal_Propria_Item objNota_Propria_Item = new clsNota_Fiscal_Propria_Item(null, objConexao);
                                objNota_Propria_Item.Pkey = drRegistro_E240["se240_fiot_fkey"].ToString();
                                // If loading fails, the E240 is still appended below with default
                                // fields.
                                if (objNota_Propria_Item.Carregar())
                                {
                                    // The participant code rule is the same as for E113.
                                    // Eh_Fornecedor is tested first, then the F/C code or the
                                    // cleaned CNPJ/CPF is used, depending on
                                    // bUsar_CNPJ_Cod_Participante.
                                    string sCod_Participante = null;
                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                    {
                                        if (!bUsar_CNPJ_Cod_Participante)
                                            sCod_Participante = "F" + objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo;
                                        else
                                        {
                                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                                sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                                            else
                                                sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                                        }
                                    }
                                    else
                                    {
                                        if (!bUsar_CNPJ_Cod_Participante)
                                            sCod_Participante = "C" + objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo;
                                        else
                                        {
                                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                                sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                                            else
                                                sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                                        }
                                    }

                                    // E240 takes the same item, model, participant, date, number
                                    // and series fields that E113 takes for the company's own
                                    // invoices.
                                    objRegistro_E240.COD_ITEM = objNota_Propria_Item.Codigo;
                                    objRegistro_E240.COD_MOD = objNota_Propria_Item.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                                    objRegistro_E240.COD_PART = sCod_Participante;
                                    objRegistro_E240.DT_DOC = objNota_Propria_Item.Nota_Fiscal_Propria.Data_Emissao;
                                    objRegistro_E240.NUM_DOC = Convert.ToInt32(objNota_Propria_Item.Nota_Fiscal_Propria.Numero);
                                    objRegistro_E240.SER = objNota_Propria_Item.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                                    objRegistro_E240.SUB = string.Empty;
                                    // The value comes from se240_valor in the stored row, and a
                                    // null there makes the conversion throw.
                                    objRegistro_E240.VL_AJ_ITEM = Convert.ToDecimal(drRegistro_E240["se240_valor"]);
                                    if (objNota_Propria_Item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objNota_Propria_Item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                                        objRegistro_E240.CHV_DOCe = objNota_Propria_Item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                                    else
                                        objRegistro_E240.CHV_DOCe = string.Empty;

                                    // Registra 0200
                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objNota_Propria_Item.Codigo))
                                    {
                                        // Here the 0200 check runs before the 0150 check, the
                                        // reverse of the E113 part. The two checks touch different
                                        // lists, so the order does not change which records are
                                        // added.
                                        SPED_ICMS_IPI.Registro_0200 objRegistro_0200 = new SPED_ICMS_IPI.Registro_0200();
                                        objRegistro_0200.COD_ITEM = objNota_Propria_Item.Codigo;
                                        objRegistro_0200.DESCR_ITEM = objNota_Propria_Item.Descricao;
                                        objRegistro_0200.COD_BARRA = objNota_Propria_Item.Produto.Codigo_GTIN;
                                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                                        objRegistro_0200.UNID_INV = objNota_Propria_Item.Produto.Unidade_Medida.ID;
                                        objRegistro_0200.TIPO_ITEM = objNota_Propria_Item.Produto.SPED_Tipo_Item.Tipo;
                                        objRegistro_0200.COD_NCM = objNota_Propria_Item.Produto.NCM;
                                        objRegistro_0200.EX_IPI = string.Empty;
                                        objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(objNota_Propria_Item.Produto.NCM, 2);
                                        objRegistro_0200.COD_LST = string.Empty;
                                        objRegistro_0200.ALIQ_ICMS = objNota_Propria_Item.Produto.ICMS_Aliquota;
                                        objRegistro_0200.CEST = objNota_Propria_Item.Produto.Codigo_CEST;
                                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objNota_Propria_Item.Produto.Unidade_Medida.ID))
                                        {
                                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new SPED_ICMS_IPI.Registro_0190(objNota_Propria_Item.Produto.Unidade_Medida.ID, objNota_Propria_Item.Produto.Unidade_Medida.Nome));
                                        }
                                    }

                                    // 0150
                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante))
                                    {
                                        SPED_ICMS_IPI.Registro_0150 objRegistro_0150 = new SPED_ICMS_IPI.Registro_0150();
                                        // As in E113, a recipient that is neither client nor
                                        // supplier gives a 0150 with only default fields.
                                        if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                                        {
                                            objRegistro_0150.COD_PART = sCod_Participante;
                                            objRegistro_0150.NOME = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                            // CNPJ, CPF and IE are copied unformatted, as in the
                                            // E113 part.
                                            objRegistro_0150.CNPJ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                            objRegistro_0150.CPF = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                            objRegistro_0150.IE = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;

                                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = string.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                            objRegistro_0150.END_ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                                        }
                                        else if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                        {
                                            objRegistro_0150.COD_PART = sCod_Participante;
                                            objRegistro_0150.NOME = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                            objRegistro_0150.CNPJ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                            objRegistro_0150.CPF = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                            objRegistro_0150.IE = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;

                                            if (objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = string.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                            objRegistro_0150.END_ = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objNota_Propria_Item.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                                        }

                                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                                    }
                                }
                                objNota_Propria_Item = null;
                            }
                            else
                            {
                                clsNota_Fiscal_Terceiros_Item objNota_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(null, objConexao);
                                // Any row without an own-invoice key comes here, including rows
                                // where se240_fiit_fkey is also empty.
                                objNota_Terceiros_Item.Pkey = drRegistro_E240["se240_fiit_fkey"].ToString();
                                if (objNota_Terceiros_Item.Carregar())
                                {
                                    string sCod_Participante = null;
                                    // Third-party documents take the issuer as participant, with
                                    // the same F/C and CNPJ/CPF coding rule.
                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                    {
                                        if (!bUsar_CNPJ_Cod_Participante)
                                            sCod_Participante = "F" + objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo;
                                        else
                                        {
                                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                                sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                            else
                                                sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                                        }
                                    }
                                    else
                                    {
                                        if (!bUsar_CNPJ_Cod_Participante)
                                            sCod_Participante = "C" + objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo;
                                        else
                                        {
                                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                                sCod_Participante = Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                            else
                                                sCod_Participante = Funcoes.Texto.Pegar_Numeros(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                                        }
                                    }

                                    // The field mapping matches the third-party branch of E113,
                                    // with the issuer's code as COD_PART.
                                    objRegistro_E240.COD_ITEM = objNota_Terceiros_Item.Codigo;
                                    objRegistro_E240.COD_MOD = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Modelo.ID;
                                    objRegistro_E240.COD_PART = sCod_Participante;
                                    objRegistro_E240.DT_DOC = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Data_Emissao;
                                    objRegistro_E240.NUM_DOC = Convert.ToInt32(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Numero);
                                    objRegistro_E240.SER = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Serie;
                                    objRegistro_E240.SUB = string.Empty;
                                    objRegistro_E240.VL_AJ_ITEM = Convert.ToDecimal(drRegistro_E240["se240_valor"]);
                                    // An empty literal is used here where the other branches use
                                    // string.Empty. Both give the same empty value.
                                    if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Chave_Acesso != null && !String.IsNullOrWhiteSpace(objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                                        objRegistro_E240.CHV_DOCe = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                    else
                                        objRegistro_E240.CHV_DOCe = "";

                                    // Registra 0200
                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0200(objNota_Terceiros_Item.Codigo))
                                    {
                                        // The 0200 is registered by the same rules as at the other
                                        // three places in this method.
                                        SPED_ICMS_IPI.Registro_0200 objRegistro_0200 = new SPED_ICMS_IPI.Registro_0200();
                                        objRegistro_0200.COD_ITEM = objNota_Terceiros_Item.Codigo;
                                        objRegistro_0200.DESCR_ITEM = objNota_Terceiros_Item.Descricao;
                                        objRegistro_0200.COD_BARRA = objNota_Terceiros_Item.Produto.Codigo_GTIN;
                                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                                        objRegistro_0200.UNID_INV = objNota_Terceiros_Item.Produto.Unidade_Medida.ID;
                                        objRegistro_0200.TIPO_ITEM = objNota_Terceiros_Item.Produto.SPED_Tipo_Item.Tipo;
                                        objRegistro_0200.COD_NCM = objNota_Terceiros_Item.Produto.NCM;
                                        objRegistro_0200.EX_IPI = string.Empty;
                                        objRegistro_0200.COD_GEN = Funcoes.Texto.Pegar_Esquerda(objNota_Terceiros_Item.Produto.NCM, 2);
                                        objRegistro_0200.COD_LST = string.Empty;
                                        objRegistro_0200.ALIQ_ICMS = objNota_Terceiros_Item.Produto.ICMS_Aliquota;
                                        objRegistro_0200.CEST = objNota_Terceiros_Item.Produto.Codigo_CEST;
                                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                                        if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0190(objNota_Terceiros_Item.Produto.Unidade_Medida.ID))
                                        {
                                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new SPED_ICMS_IPI.Registro_0190(objNota_Terceiros_Item.Produto.Unidade_Medida.ID, objNota_Terceiros_Item.Produto.Unidade_Medida.Nome));
                                        }
                                    }

                                    // 0150
                                    if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCod_Participante))
                                    {
                                        // The 0150 is filled from the issuer's client or supplier
                                        // data, chosen by testing Eh_Cliente first.
                                        SPED_ICMS_IPI.Registro_0150 objRegistro_0150 = new SPED_ICMS_IPI.Registro_0150();
                                        if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                        {
                                            objRegistro_0150.COD_PART = sCod_Participante;
                                            objRegistro_0150.NOME = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                            objRegistro_0150.CNPJ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                            objRegistro_0150.CPF = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                            objRegistro_0150.IE = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;

                                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = string.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                            objRegistro_0150.END_ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                                        }
                                        else if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                        {
                                            objRegistro_0150.COD_PART = sCod_Participante;
                                            objRegistro_0150.NOME = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                                {
                                                    objRegistro_0150.COD_PAIS = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                                            objRegistro_0150.CNPJ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                            objRegistro_0150.CPF = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                            objRegistro_0150.IE = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;

                                            if (objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                            {
                                                objRegistro_0150.COD_MUN = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_MUN = string.Empty;
                                            }

                                            objRegistro_0150.SUFRAMA = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                            objRegistro_0150.END_ = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                            objRegistro_0150.NUM = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                            objRegistro_0150.COMPL = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                            objRegistro_0150.BAIRRO = objNota_Terceiros_Item.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                                        }

                                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                                    }
                                }
                                objNota_Terceiros_Item = null;
                            }
                            // Each stored E240 row yields one record, whether or not its item
                            // loaded.
                            objRegistro_E220_Ajuste.Registros_E240.Add(objRegistro_E240);
                        }
                        // The E220 joins its state's E210 only after its E240 list is complete.
                        objRegistro_E200.Registro_E210.Registros_E220.Add(objRegistro_E220_Ajuste);
                    }

                    // A state's E200 is added only after all its E220/E240 children are attached.
                    objSped.Registro_0000.Registro_E001.Registros_E200.Add(objRegistro_E200);
                }
            }


            //---
            // E500
            SPED_ICMS_IPI.Registro_E500 objRegistro_E500 = new SPED_ICMS_IPI.Registro_E500();
            // E500 spans the same period as E100 and each E200.
            objRegistro_E500.DT_INI = dData_Inicio;
            objRegistro_E500.DT_FIN = dData_Final;

            // Entradas
            if (bGerarEntradas)
            {
                sbSQL = new StringBuilder();
                // The entry totals are grouped by CST and CFOP. The base comes from
                // fiit_ipi_credito_valor_base and the tax from fiit_ipi_credito_valor.
                sbSQL.Append("SELECT fiit_csti_fkey AS CST, fiit_clas_fkey AS CFOP, ");
                sbSQL.Append("    SUM(fiit_ipi_credito_valor_base) AS IPI_BC,");
                sbSQL.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                // SELECT ... INTO with a UNION creates #TEMP from the combined result of both
                // halves. The temporary table lives in the database session, so this call, the
                // load below and the DROP must all run on the same open connection. A leftover
                // #TEMP in that session makes this statement fail.
                sbSQL.Append("INTO #TEMP ");
                // Only the items of incoming documents feed this first half.
                sbSQL.Append("FROM Fiscal_Document_In_Item ");
                sbSQL.Append("INNER JOIN Fiscal_Document_In ON fiit_fiin_fkey = fiin_pkey ");
                sbSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Only incoming documents of models '1', '1B', '4' and '55' for this branch are
                // counted.
                sbSQL.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55') ");
                // The branch key is written into the text here rather than bound as @site. Run
                // through sp_executesql, #TEMP would exist only for that call and would be gone
                // before the next load.
                sbSQL.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);
                // Grouping by CFOP and CST gives one line per pair in the incoming half.
                sbSQL.Append("GROUP BY fiit_clas_fkey, fiit_csti_fkey");

                sbSQL.Append(" UNION ");

                // This half reads outgoing documents. UNION matches columns by position and keeps
                // the first half's names, so these rows stack under CST, CFOP, IPI_BC and
                // IPI_Valor.
                sbSQL.Append("SELECT fiot_csti_fkey AS CST, fiot_clas_fkey AS CFOP, ");
                sbSQL.Append("    SUM(");
                sbSQL.Append("        CASE");
                // The IPI base is rebuilt from the tax value and rate. Example: 15 of IPI at rate
                // 10 gives 15 / 10 * 100 = 150. A zero or negative rate contributes 0 instead of
                // dividing by zero.
                sbSQL.Append("            WHEN fiot_tax2_rate > 0 THEN fiot_ipi_valor / fiot_tax2_rate * 100");
                sbSQL.Append("            ELSE 0");
                sbSQL.Append("        END");
                sbSQL.Append("    ) AS IPI_BC,");
                // The tax value is summed as stored, while the base on the lines above is rebuilt
                // from it.
                sbSQL.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
                sbSQL.Append("FROM Fiscal_Document_Out_Item ");
                sbSQL.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                sbSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                // The join to Fiscal_Series is needed for the seri_modelo filter below.
                sbSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
                sbSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Entries issued by the company itself (movement type 'E', model 55, status '4',
                // with a document number) are added to the incoming totals.
                sbSQL.Append("    AND moty_tipo = 'E' ");
                sbSQL.Append("    AND fiou_stat = '4' ");
                sbSQL.Append("    AND seri_modelo = '55' ");
                // Documents without a number are left out.
                sbSQL.Append("    AND NOT fiou_docu_numb IS NULL");
                sbSQL.AppendFormat("    AND fiou_site = '{0}'", objFilialEspecifica.ID);
                sbSQL.Append("GROUP BY fiot_clas_fkey, fiot_csti_fkey");

                // Executar_Sql only creates and fills #TEMP, and no rows come back from this call.
                objConexao.Executar_Sql(sbSQL.ToString());

                sbSQL = new StringBuilder();
                // The regroup merges a CST/CFOP pair present in both halves into one line, so each
                // pair yields a single E510.
                sbSQL.Append("SELECT CST, CFOP, SUM(IPI_BC) AS IPI_BC, SUM(IPI_VALOR) AS IPI_VALOR ");
                sbSQL.Append("FROM #TEMP ");
                // Example: a CST and CFOP pair with base 100 from the incoming half and 50 from
                // the outgoing half comes out as one line with base 150.
                sbSQL.Append("GROUP BY CST, CFOP");
                DataSet dsApuracao = objConexao.Carregar_DataSet(sbSQL.ToString());
                // The temporary table is dropped right after loading, before the rows are used, so
                // the session is free for the next run. If the load throws, this line is skipped
                // and #TEMP stays in the session.
                objConexao.Executar_Sql("DROP TABLE #TEMP");

                // Each regrouped line becomes one E510. An empty result leaves the entry part of
                // the list empty.
                foreach (DataRow drApuracao in dsApuracao.Tables[0].Rows)
                {
                    SPED_ICMS_IPI.Registro_E510 objRegistro_E510 = new SPED_ICMS_IPI.Registro_E510();
                    // CFOP and CST are read through the aliases of the first UNION half, which the
                    // temporary table took as its column names.
                    objRegistro_E510.CFOP = drApuracao["CFOP"].ToString();
                    objRegistro_E510.CST_IPI = drApuracao["CST"].ToString();
                    // SUM returns null for a group whose values are all null, and
                    // Convert.ToDecimal throws on that null.
                    objRegistro_E510.VL_BC_IPI = Convert.ToDecimal(drApuracao["IPI_BC"]);
                    // The accounting value is set equal to the rebuilt base, not taken from a
                    // separate total.
                    objRegistro_E510.VL_CONT_IPI = Convert.ToDecimal(drApuracao["IPI_BC"]);
                    // The column is read as IPI_Valor, while the regroup named it IPI_VALOR.
                    // DataRow lookup by name ignores case, so the two match.
                    objRegistro_E510.VL_IPI = Convert.ToDecimal(drApuracao["IPI_Valor"]);
                    objRegistro_E500.Registros_E510.Add(objRegistro_E510);
                }
            }

            // Saídas
            if (bGerarSaidas)
            {
                sbSQL = new StringBuilder();
                // The CFOP column has no alias here, so it is read below by its raw name
                // fiot_clas_fkey. An alias would have to be matched at that read.
                sbSQL.Append("SELECT fiot_csti_fkey AS CST, fiot_clas_fkey, ");
                sbSQL.Append("    SUM(");
                sbSQL.Append("        CASE");
                // The base is rebuilt in the same way as in the entries half, with the same guard
                // against a zero rate.
                sbSQL.Append("            WHEN fiot_tax2_rate > 0 THEN fiot_ipi_valor / fiot_tax2_rate * 100");
                sbSQL.Append("            ELSE 0");
                sbSQL.Append("        END");
                sbSQL.Append("    ) AS IPI_BC,");
                sbSQL.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
                sbSQL.Append("FROM Fiscal_Document_Out_Item ");
                sbSQL.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
                sbSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                sbSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
                sbSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // The status, number and model filters match the second entries half, with
                // movement type 'S' instead of 'E'.
                sbSQL.Append("    AND moty_tipo = 'S' ");
                sbSQL.Append("    AND fiou_stat = '4' ");
                sbSQL.Append("    AND NOT fiou_docu_numb IS NULL");
                sbSQL.Append("    AND seri_modelo = '55' ");
                // Items with a null CST are left out, so CST_IPI is never built from a null here.
                sbSQL.Append("    AND NOT fiot_csti_fkey IS NULL");
                // The branch key is again written into the text, so this query runs through
                // Carregar_DataSet and not through the @site helper.
                sbSQL.AppendFormat("    AND fiou_site = '{0}' ", objFilialEspecifica.ID);
                sbSQL.Append("GROUP BY fiot_clas_fkey, fiot_csti_fkey");
                // A single grouped query already gives one line per pair here, so no temporary
                // table is needed.
                DataSet dsApuracao = objConexao.Carregar_DataSet(sbSQL.ToString());

                foreach (DataRow drApuracao in dsApuracao.Tables[0].Rows)
                {
                    SPED_ICMS_IPI.Registro_E510 objRegistro_E510 = new SPED_ICMS_IPI.Registro_E510();
                    objRegistro_E510.CFOP = drApuracao["fiot_clas_fkey"].ToString();
                    // Output lines are appended after any entry lines in the same E510 list, so
                    // one CST and CFOP pair can appear once from each side.
                    objRegistro_E510.CST_IPI = drApuracao["CST"].ToString();
                    objRegistro_E510.VL_BC_IPI = Convert.ToDecimal(drApuracao["IPI_BC"]);
                    // As for entries, the accounting value equals the rebuilt base.
                    objRegistro_E510.VL_CONT_IPI = Convert.ToDecimal(drApuracao["IPI_BC"]);
                    objRegistro_E510.VL_IPI = Convert.ToDecimal(drApuracao["IPI_Valor"]);
                    objRegistro_E500.Registros_E510.Add(objRegistro_E510);
                }
            }

            // Returns and other IPI debits and credits stay at zero, so the balance depends only
            // on the debits and credits passed in.
            decimal dIPIDEV = 0;
            decimal dOutros_Debitos_IPI = 0;
            decimal dOutros_Creditos_IPI = 0;

            objRegistro_E500.Registro_E520.VL_SD_ANT_IPI = 0;
            // VL_DEB_IPI and VL_CRED_IPI hold the caller's totals, not sums of the E510 lines. The
            // E510 detail and the E520 balance are therefore built separately.
            objRegistro_E500.Registro_E520.VL_DEB_IPI = dDebitos_IPI;
            objRegistro_E500.Registro_E520.VL_CRED_IPI = dCreditos_IPI;
            objRegistro_E500.Registro_E520.VL_OD_IPI = dOutros_Debitos_IPI;
            objRegistro_E500.Registro_E520.VL_OC_IPI = dOutros_Creditos_IPI;

            // Example: debits 500 and credits 800 give -300, which becomes VL_SC_IPI = 300 with
            // VL_SD_IPI = 0. Debits 800 and credits 500 give VL_SD_IPI = 300.
            decimal dSaldo_IPI = dDebitos_IPI + dOutros_Debitos_IPI - (dIPIDEV + dCreditos_IPI + dOutros_Creditos_IPI);

            // A zero balance takes the else branch, so both fields are 0.
            if (dSaldo_IPI < 0)
            {
                // A credit balance is stored as a positive number, in the same way as the ICMS
                // credit to carry in E110.
                objRegistro_E500.Registro_E520.VL_SC_IPI = dSaldo_IPI * -1;
                objRegistro_E500.Registro_E520.VL_SD_IPI = 0;
            }
            else
            {
                objRegistro_E500.Registro_E520.VL_SC_IPI = 0;
                objRegistro_E500.Registro_E520.VL_SD_IPI = dSaldo_IPI;
            }

            // E500 is added last, after both its E510 lists and the E520 are filled.
            objSped.Registro_0000.Registro_E001.Registros_E500.Add(objRegistro_E500);
        }
    }
}
