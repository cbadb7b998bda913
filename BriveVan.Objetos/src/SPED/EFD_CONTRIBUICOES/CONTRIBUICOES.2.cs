/*
 * Turns one branch's fiscal notes for a date range into PIS/COFINS record objects on the objSped
 * tree that the caller passes in. Montar_SPED sets the order: the header block first, then own and
 * incoming service notes, incoming and own goods notes, and last incoming transport notes. Each
 * builder runs one SQL query, reloads every note by key through the note classes, and appends
 * header, item and link records. Participants, items, units, operation types and info codes go
 * into shared lists keyed by code, so a later builder reuses what an earlier one wrote. Progress
 * leaves through a static event.
 */
using System;
using System.Text;
using System.Data;

using CALTARIX;

namespace BriveVan.Objetos.SPED.EFD_CONTRIBUICOES
{
    /// <summary>
    /// Builds the PIS/COFINS bookkeeping records (blocks 0, A, C and D) from the fiscal tables of
    /// one branch, and reports progress through a static event.
    /// </summary>
    public class CONTRIBUICOES
    {
        /// <summary>
        /// Progress callback. Heading messages pass 0 and 0. Per-row messages pass a counter
        /// starting at 1 and the total row count.
        /// </summary>
        public delegate void Status_MontaSpedEventHandler(string sMensagem, int iProgresso_Atual, int iProgresso_Total);

        /// <summary>
        /// Because the event is static, a handler stays attached across every Montar_SPED call
        /// until it is removed. While it stays subscribed, the delegate it holds keeps the
        /// handler's target object reachable.
        /// </summary>
        public static event Status_MontaSpedEventHandler Status_MontaSped;

        /// <summary>
        /// Every builder in this class reports through this one method, so a change to how progress
        /// is raised only needs to be made here. Being protected, it can also be called from a
        /// derived class to push its own messages onto the same shared event.
        /// </summary>
        protected static void OnMudanca_StatusEvent(string sMensagem, int iProgresso_Atual, int iProgresso_Total)
        {
            // The event is static, so every subscriber receives progress from every call. With no
            // subscribers, raising it does nothing.
            if (Status_MontaSped != null)
            {
                // Handlers run synchronously on the thread that is building the file, so the next
                // record is not produced until every handler returns. An exception thrown inside a
                // handler leaves the builder that raised it and stops the whole Montar_SPED call.
                Status_MontaSped(sMensagem, iProgresso_Atual, iProgresso_Total);
            }
        }

        /// <summary>
        /// Every call site passes the branch ID here before placing it between quotes in a WHERE
        /// clause. Date values never go through this method, because they are formatted with fixed
        /// digit patterns. For example, an ID written O'X comes out as O''X, which SQL Server reads
        /// back as the original text.
        /// </summary>
        private static string Escapar_SQL(object oValor)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal. A null
            // value becomes an empty string through Convert.ToString(object).
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// Entry point that fills objSped for one branch and period. Bloco 0 must run first: it
        /// loads the branch and fills 0000, 0100 and 0140, which the later blocks rely on. Each
        /// later block adds to the shared 0150, 0200, 0190, 0400 and 0450 lists only when the code
        /// is not there yet, so the first block that meets a participant, item, unit or operation
        /// type decides what its record holds. Running the blocks in another order can change the
        /// contents of those records.
        /// </summary>
        public static void Montar_SPED(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            // ICMS and IPI totals are passed by reference through both Bloco C methods, so the
            // amounts from third-party and own notes add into the same four variables. They start
            // at zero for every call.
            decimal dDebitos_ICMS = 0;
            // Only own notes in Bloco C touch the debit totals, and only for exits. Incoming goods
            // notes add their credited ICMS and IPI to the two credit totals, and own notes that
            // are not exits also add to the credits.
            decimal dCreditos_ICMS = 0;
            decimal dDebitos_IPI = 0;
            decimal dCreditos_IPI = 0;
            //--------------------------------------------------------------------------------------
            MontaSped_Bloco_0(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
            //--------------------------------------------------------------------------------------
            MontaSped_Bloco_A_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
            //--------------------------------------------------------------------------------------
            MontaSped_Bloco_A_Proprias(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
            //--------------------------------------------------------------------------------------
            MontaSped_Bloco_C_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, ref dDebitos_ICMS, ref dCreditos_ICMS, ref dDebitos_IPI, ref dCreditos_IPI, bUsar_CNPJ_Cod_Participante);
            //--------------------------------------------------------------------------------------
            MontaSped_Bloco_C_Proprias(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, ref dDebitos_ICMS, ref dCreditos_ICMS, ref dDebitos_IPI, ref dCreditos_IPI, bUsar_CNPJ_Cod_Participante);
            //--------------------------------------------------------------------------------------
            MontaSped_Bloco_D_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
        }

        /// <summary>
        /// Fills the records that describe the branch and the period rather than any note: 0000,
        /// 0100, 0110, 0111, 0120 and 0140. It reads nothing from the database itself. Values come
        /// from the branch object, which is loaded on demand, or from the two dates, or are fixed
        /// constants.
        /// </summary>
        private static void MontaSped_Bloco_0(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            // The first message names the block as a whole and the following ones name each record
            // as it is filled. All of them pass 0 and 0, because this block has no per-row work to
            // count.
            OnMudanca_StatusEvent("Gerando Bloco 0", 0, 0);
            OnMudanca_StatusEvent("Gerando Bloco 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);

            // Preenchimento dos campos obrigatorioss
            if (!objFilialEspecifica.Carregado)
                objFilialEspecifica.Carregar();

            // Fixed header values: file type, special situation, nature of the entity and activity
            // are not taken from the branch.
            objSped.Registro_0000.TIPO_ESCRIT = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eTIPO_ESCRIT.REMANESCENTE;
            objSped.Registro_0000.IND_SIT_ESP = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eIND_SIT_ESP.ABERTURA;
            // Set to an empty string rather than left at its default, so the field holds a known
            // value however the record class initialises it.
            objSped.Registro_0000.NUM_REC_ANTERIOR = "";
            // DT_INI and DT_FIN take the caller's values as given, time of day included. Only the
            // SQL filters in the other builders widen the range to whole days, from 00:00:00 on
            // the first day to 23:59:59 on the last.
            objSped.Registro_0000.DT_INI = dData_Inicio;
            objSped.Registro_0000.DT_FIN = dData_Final;
            // Name and CNPJ come straight from the loaded branch, with no cleaning or cutting,
            // unlike the participant codes built from documents elsewhere in this class.
            objSped.Registro_0000.NOME = objFilialEspecifica.Razao_Social;
            objSped.Registro_0000.CNPJ = objFilialEspecifica.CNPJ;
            // The state here is read through Endereco.Cidade.UF.Sigla, while 0140 reads
            // Endereco.UF. Both must be filled on the branch for the two records to carry the same
            // state.
            objSped.Registro_0000.UF = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
            // Endereco and its Cidade must be non-null on the branch, because this chain
            // dereferences both. A NullReferenceException here stops Montar_SPED before any note
            // is read.
            objSped.Registro_0000.COD_MUN = objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
            // SUFRAMA is always written empty, whatever the branch holds. The same holds for 0140.
            objSped.Registro_0000.SUFRAMA = string.Empty;
            objSped.Registro_0000.IND_NAT_PJ = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eIND_NAT_PJ.SOCIEDADE_EM_GERAL;
            // Nature and activity are set to the same constants for every branch. A branch with
            // another legal form or activity still gets SOCIEDADE_EM_GERAL and INDUSTRIAL.
            objSped.Registro_0000.IND_ATIV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0000.eIND_ATIV.INDUSTRIAL;

            OnMudanca_StatusEvent("Gerando Bloco 0100 - Dados do Contabilista", 0, 0);            
            // A fresh accountant record is added with Add and no existence check, so running
            // Montar_SPED twice on the same objSped leaves two 0100 entries.
            CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0100 objRegistro_0100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0100();
            // Contabilista, its Endereco and that address's Cidade must all be non-null, because
            // every field below walks one of these chains.
            objRegistro_0100.NOME = objFilialEspecifica.Contabilista.Nome;
            objRegistro_0100.CPF = objFilialEspecifica.Contabilista.CPF;
            objRegistro_0100.CRC = objFilialEspecifica.Contabilista.CRC;
            objRegistro_0100.CNPJ = objFilialEspecifica.Contabilista.CNPJ;
            // The address fields are copied as stored, without the 60-character cut that the
            // own-note builders apply to participant street names.
            objRegistro_0100.CEP = objFilialEspecifica.Contabilista.Endereco.CEP;
            objRegistro_0100.END_ = objFilialEspecifica.Contabilista.Endereco.Logradouro;
            objRegistro_0100.NUM = objFilialEspecifica.Contabilista.Endereco.Numero;
            objRegistro_0100.COMPL = objFilialEspecifica.Contabilista.Endereco.Complemento;
            objRegistro_0100.BAIRRO = objFilialEspecifica.Contabilista.Endereco.Bairro;
            objRegistro_0100.FONE = objFilialEspecifica.Contabilista.Fone;
            objRegistro_0100.FAX = objFilialEspecifica.Contabilista.FAX;
            objRegistro_0100.EMAIL = objFilialEspecifica.Contabilista.Email;
            // The municipality code comes from the accountant's own city, which can differ from
            // the branch city written into 0000 and 0140.
            objRegistro_0100.COD_MUN = objFilialEspecifica.Contabilista.Endereco.Cidade.Codigo_IBGE;
            // The record is appended under 0001 only after every field is set. The 0150, 0200,
            // 0190, 0400 and 0450 lists under the same 0001 are filled later by the note builders.
            objSped.Registro_0000.Registro_0001.Registros_0100.Add(objRegistro_0100);

            // 0110 is a single object already present on 0001, so its fields are assigned in place
            // and no Add is needed, unlike 0100 and 0140.
            OnMudanca_StatusEvent("Gerando Bloco 0110 - Regimes de Apuração da Contribuição Social e de Apropriação de Crédito", 0, 0);
            // Fixed regime values are written for every branch.
            objSped.Registro_0000.Registro_0001.Registro_0110.COD_INC_TRIB = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eCOD_INC_TRIB.COM_DIREITO_CREDITO;
            // Together with the incidence and contribution-type constants around it, these lines
            // describe one fixed regime. A branch on another regime would need all four values
            // changed.
            objSped.Registro_0000.Registro_0001.Registro_0110.IND_APRO_CRED = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eIND_APRO_CRED.MÉTODO_DE_APROPRIAÇÃO_DIRETA;
            objSped.Registro_0000.Registro_0001.Registro_0110.COD_TIPO_CONT = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eCOD_TIPO_CONT.COFINS_NÃO_CUMULATIVA;
            objSped.Registro_0000.Registro_0001.Registro_0110.IND_REG_CUM = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0110.eIND_REG_CUM.LUCRO_REAL;

            // Like 0110, 0111 is a single object on 0001 that is overwritten in place. A second
            // call writes the same zeros rather than adding a record.
            OnMudanca_StatusEvent("Gerando Bloco 0111 - Tabela de Receita Bruta Mensal Para Fins de Rateio de Créditos Comuns", 0, 0);
			// Revenue apportionment totals are always written as zero.
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_NT_MI = 0;
			// Each of the five revenue fields gets the literal 0, so REC_BRU_TOTAL still equals
			// the sum of the other four.
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_TRIB_MI = 0;
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_EXP = 0;
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_CUM = 0;
			objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_TOTAL = 0;

            OnMudanca_StatusEvent("Gerando Bloco 0120 - Identificação de EFD-Contribuições Sem Dados a Escriturar", 0, 0);
            // Only the start date decides the reference month, written as a two-digit month
            // followed by a four-digit year. A range that crosses into another month still gives a
            // single value taken from dData_Inicio. For example, a start in the seventh month
            // gives "07" followed by the four year digits.
            objSped.Registro_0000.Registro_0001.Registro_0120.MES_REFER = dData_Inicio.ToString("MMyyyy");
            // INF_COMP is the fixed text "MANUAL" for every branch and period.
            objSped.Registro_0000.Registro_0001.Registro_0120.INF_COMP = "MANUAL";

            OnMudanca_StatusEvent("Gerando Bloco 0140 - Tabela de Cadastro de Estabelecimentos", 0, 0);
            // A new establishment record is created on each call and appended with Add, so the
            // list holds one entry per Montar_SPED run on the same objSped.
            CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0140 registro0140 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0140();
            // One establishment, always with code "1".
            registro0140.COD_EST = "1";
            // Name, CNPJ and municipality repeat the values placed in 0000, so both records change
            // together when the branch data changes.
            registro0140.NOME = objFilialEspecifica.Razao_Social;
            registro0140.CNPJ = objFilialEspecifica.CNPJ;
            registro0140.UF = objFilialEspecifica.Endereco.UF;
            // IE and IM are copied as stored on the branch, and an empty value stays empty.
            registro0140.IE = objFilialEspecifica.IE;
            registro0140.COD_MUN = objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
            registro0140.IM = objFilialEspecifica.IM;
            registro0140.SUFRAMA = string.Empty;
            // Added last in the method, after every field of the establishment is set.
            objSped.Registro_0000.Registro_0001.Registros_0140.Add(registro0140);
        }

        private static void MontaSped_Bloco_1(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder objSQL = new StringBuilder();
            DataSet rsDataSet;
        }
        private static void MontaSped_Bloco_9(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder objSQL = new StringBuilder();
            DataSet rsDataSet;
        }

        /// <summary>
        /// Exports own notes whose series model is '2' into A100 records with A170 items. The query
        /// supplies the key, the withheld amounts and a computed ISS for each note. Each key is
        /// then reloaded into a clsNota_Fiscal_Propria, which supplies the recipient, totals and
        /// items. Withheld PIS, COFINS and ISS come from the query row and everything else from the
        /// reloaded note. It runs after the incoming service builder, so participants and items met
        /// there are already registered.
        /// </summary>
        private static void MontaSped_Bloco_A_Proprias(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet rsFiscal;
            StringBuilder objSQL = new StringBuilder();
            int iContador = 0;
            int iContadorNotas = 1;

            // This heading is raised before the query runs, so subscribers see it even when no
            // note matches.
            OnMudanca_StatusEvent("Gerando Bloco A - Notas de Proprias", 0, 0);

            // Carrega os notas fiscais de saída para gerar o SPED
            objSQL = new StringBuilder();
            // Only the key is used to reload the note. The remaining selected columns feed A100
            // fields straight from this row.
            objSQL.Append("SELECT fiou_pkey,");
            objSQL.Append("fiou_pis_valor_retido_fonte, fiou_cofins_valor_retido_fonte, fiou_csll_valor_retido_fonte, fiou_irrf_valor_retido_fonte_bc,");
            objSQL.Append("fiou_irrf_valor_retido_fonte, fiou_prev_valor_retido_fonte_bc, fiou_prev_valor_retido_fonte,");
            // ISS per note is the sum over its items of rate × quantity × unit price / 100. For
            // example, rate 5, quantity 2 and price 100 give 5 × 200 / 100 = 10. The 100.0 keeps
            // the division decimal. ISNULL turns a note with no items into 0 rather than NULL, so
            // Convert.ToDecimal further down does not fail.
            objSQL.Append("ISNULL((SELECT SUM((fiot_tax3_rate * (fiot_qty * fiot_unit_pric)) / 100.0) FROM Fiscal_Document_Out_Item WHERE fiot_fiou_fkey = fiou_pkey), 0) AS Valor_ISS ");
            // Both joins are INNER, so a note whose movement type or series row is missing is not
            // selected at all, whatever its date or status.
            objSQL.Append("FROM Fiscal_Document_Out ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            objSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            // The start date is taken from 00:00:00 and the end date up to 23:59:59, so every note
            // dated on the final day falls inside BETWEEN. The invariant yyyy-MM-dd format keeps
            // the literal independent of the machine's culture.
            objSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // With bApenas_Vendas set, only movement types marked as sale or return are kept.
            if (bApenas_Vendas)
            {
                objSQL.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
            }
            // Only model '2' own notes go into Bloco A. Models 55 and 65 are handled in Bloco C.
            objSQL.Append("    AND seri_modelo IN ('2')");
            // The branch ID goes through Escapar_SQL and into quotes, so the filter compares it as
            // text against fiou_site.
            objSQL.AppendFormat("    AND fiou_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));
            // The movement type is filtered only when exactly one of the entry or exit flags is
            // set. With both set, or neither, no type filter is added and every type is returned.
            if (bGerar_Entradas & !bGerar_Saidas)
            {
                objSQL.Append("    AND moty_tipo = 'E'");
            }
            else if (!bGerar_Entradas & bGerar_Saidas)
            {
                objSQL.Append("    AND moty_tipo = 'S'");
            }
            // Only rows with status '4' that already have a document number are exported.
            objSQL.Append("    AND fiou_stat = '4' ");
            // Together with the status test, this keeps only notes that already carry a document
            // number. A note at status '4' with a NULL number is still skipped.
            objSQL.Append("    AND NOT fiou_docu_numb IS NULL");
            // The whole result is loaded into memory before the loop, so the row count passed to
            // the progress event is known from the first note onward.
            rsFiscal = objConexao.Carregar_DataSet(objSQL.ToString());

            // Notas Fiscais
            iContador = 0;
            // Progress is reported once per note, with a 1-based counter against the total row
            // count.
            foreach (DataRow rxFiscal in rsFiscal.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (A100, 0150, A170, 0200)", ++iContador, rsFiscal.Tables[0].Rows.Count);
                // Registro A100
                clsNota_Fiscal_Propria objNota_Propria = new clsNota_Fiscal_Propria(null, objConexao);
                // Each row only gives the key. The full note, its items and recipient are loaded
                // with a separate Carregar call per row.
                objNota_Propria.Pkey = rxFiscal["fiou_pkey"].ToString();
                objNota_Propria.Carregar();

                // Both start as null, and one of the two branches below always assigns them before
                // they are used.
                string sCOD_PART = null;
                string sF_C = null;

                // The participant code is built the same way as for incoming notes: "F" or "C"
                // plus the code, or the cleaned CNPJ, or the digits of the CPF for individuals.
                // The same entity therefore gets the same 0150 key in every block.
                if (objNota_Propria.Destinatario.Eh_Fornecedor)
                {
                    // Without the flag, the code is the letter plus the entity's code as stored.
                    // For example, a supplier with code 15 becomes "F15" and a customer with code
                    // 15 becomes "C15".
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = "F" + objNota_Propria.Destinatario.Fornecedor.Codigo;
                    }
                    else
                    {
                        // Only Pessoa_Juridica takes the CNPJ path. Every other person type falls
                        // through to the digits of the CPF.
                        if (objNota_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria.Destinatario.Fornecedor.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Propria.Destinatario.Fornecedor.CPF);
                        }
                    }
                    // sF_C records which side the code came from, so the 0150 block below knows
                    // whether to read the name from Fornecedor or from Cliente.
                    sF_C = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = "C" + objNota_Propria.Destinatario.Cliente.Codigo;
                    }
                    else
                    {
                        if (objNota_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria.Destinatario.Cliente.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Propria.Destinatario.Cliente.CPF);
                        }
                    }
                    sF_C = "C";
                }

                // Registro 0150
                CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100 objRegistro_A100;
                // A participant is added to 0150 only once. Later notes with the same code reuse
                // the existing record, even if their recipient data differ.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();
                    // sF_C is always exactly "C" or "F" at this point, so testing its first
                    // character gives the same result as comparing the whole string.
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sF_C, 1) == "C")
                    {
                        objRegistro_0150.COD_PART = sCOD_PART;
                        objRegistro_0150.NOME = objNota_Propria.Destinatario.Cliente.Razao_Social;
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sF_C, 1) == "F")
                    {
                        objRegistro_0150.COD_PART = sCOD_PART;
                        objRegistro_0150.NOME = objNota_Propria.Destinatario.Fornecedor.Razao_Social;
                    }
                    // Destinatario.Endereco.Cidade and its Pais must be non-null, because this
                    // chain is read with no checks, unlike in the incoming-note builders.
                    objRegistro_0150.COD_PAIS = objNota_Propria.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    // CNPJ and CPF come from Destinatario itself, while the code above read them
                    // from Fornecedor or Cliente. If the two sources differ, the 0150 key and its
                    // document fields will not match.
                    objRegistro_0150.CNPJ = objNota_Propria.Destinatario.CNPJ;
                    objRegistro_0150.CPF = objNota_Propria.Destinatario.CPF;
                    objRegistro_0150.IE = objNota_Propria.Destinatario.IE;
                    objRegistro_0150.COD_MUN = objNota_Propria.Destinatario.Endereco.Cidade.Codigo_IBGE;
                    objRegistro_0150.SUFRAMA = objNota_Propria.Destinatario.SUFRAMA;
                    // Street names are cut to their first 60 characters.
                    objRegistro_0150.END_ = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Propria.Destinatario.Endereco.Logradouro, 60);
                    objRegistro_0150.NUM = objNota_Propria.Destinatario.Endereco.Numero;
                    objRegistro_0150.COMPL = objNota_Propria.Destinatario.Endereco.Complemento;
                    objRegistro_0150.BAIRRO = objNota_Propria.Destinatario.Endereco.Bairro;

                    // Added only inside the existence check. A code met again in a later note of
                    // any block goes straight on to A100, and no new 0150 is created.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                }

                // A100 is built only after the participant step, so COD_PART below reuses the same
                // sCOD_PART that was checked against 0150.
                objRegistro_A100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100();
                // Any movement type other than Saida is reported as an entry.
                if (objNota_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                    objRegistro_A100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.SAIDA;
                else
                    objRegistro_A100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.ENTRADA;
                // Every note in this method is marked as issued by the branch itself, whatever its
                // movement direction.
                objRegistro_A100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.PROPRIO;
                objRegistro_A100.COD_PART = sCOD_PART;
                // Only printed and cancelled situations set COD_SIT here. Any other situation
                // keeps the record's default value.
                if (objNota_Propria.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
                    objRegistro_A100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_REGULAR_EXTEMPORANEO;
                else if (objNota_Propria.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
                    objRegistro_A100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_CANCELADO;
                // The series comes from the loaded series object, and SUB is always empty.
                objRegistro_A100.SER = objNota_Propria.Serie_Fiscal.Serie;
                objRegistro_A100.SUB = "";
                // Converting through Int64 and back to string strips leading zeros, so "000123"
                // becomes "123".
                objRegistro_A100.NUM_DOC = Convert.ToInt64(objNota_Propria.Numero).ToString();

                // Nota_Fiscal_Eletronica and its Chave_Acesso must be non-null on every loaded
                // note. The key string is copied as stored, without the character filtering used
                // by the incoming goods builder.
                objRegistro_A100.CHV_NFSE = objNota_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                // DT_DOC is the emission date. The execution date below differs from it only when
                // an exit date was filled in.
                objRegistro_A100.DT_DOC = objNota_Propria.Data_Emissao;
                // A MinValue exit date means it was never filled in. The emission date is used in
                // its place.
                if (objNota_Propria.Data_Saida == DateTime.MinValue)
                    objRegistro_A100.DT_EXE_SERV = objNota_Propria.Data_Emissao;
                else
                    objRegistro_A100.DT_EXE_SERV = objNota_Propria.Data_Saida;
                // VL_DOC and both the PIS and COFINS bases take Total_Nota, so a change to how the
                // note total is computed moves all three together.
                objRegistro_A100.VL_DOC = objNota_Propria.Total_Nota;
                // Own notes take the payment indicator as the note returns it. Only the
                // incoming-note builders remap its Outros value.
                objRegistro_A100.IND_PGTO = objNota_Propria.Pegar_Indicador_Forma_Pagamento();
                // This is the note's overall discount. Each A170 carries its own apportioned share
                // separately.
                objRegistro_A100.VL_DESC = objNota_Propria.Total_Desconto;
                // The PIS and COFINS bases are the note total.
                objRegistro_A100.VL_BC_PIS = objNota_Propria.Total_Nota;
                // PIS and COFINS here come from the loaded note's totals, not from a sum of the
                // A170 lines built below. Header and items therefore agree only if the note's own
                // totals agree with its items.
                objRegistro_A100.VL_PIS = objNota_Propria.PIS_Valor;
                objRegistro_A100.VL_BC_COFINS = objNota_Propria.Total_Nota;
                objRegistro_A100.VL_COFINS = objNota_Propria.COFINS_Valor;

                // The withheld amounts come straight from the query row. A NULL in these columns
                // makes Convert.ToDecimal throw.
                objRegistro_A100.VL_PIS_RET = Convert.ToDecimal(rxFiscal["fiou_pis_valor_retido_fonte"]);
                objRegistro_A100.VL_COFINS_RET = Convert.ToDecimal(rxFiscal["fiou_cofins_valor_retido_fonte"]);

                // Valor_ISS is always a number because of the ISNULL in the query, so a note with
                // no items reports 0.
                objRegistro_A100.VL_ISS = Convert.ToDecimal(rxFiscal["Valor_ISS"]);

                // One A170 is built per item, in the order the reloaded note returns them.
                foreach (clsNota_Fiscal_Propria_Item itmNota in objNota_Propria.Itens)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170 objRegistro_A170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170();
                    // NUM_ITEM is a string in A170, so the item's Sequencia is converted with
                    // ToString. C170 takes the same value without conversion.
                    objRegistro_A170.NUM_ITEM = itmNota.Sequencia.ToString();
                    objRegistro_A170.COD_ITEM = itmNota.Codigo;
                    objRegistro_A170.DESCR_COMPL = itmNota.Descricao;
                    // VL_ITEM is the item's product or service total, and VL_DESC is its
                    // apportioned share of the note discount.
                    objRegistro_A170.VL_ITEM = itmNota.Total_Produto_Servico;
                    objRegistro_A170.VL_DESC = itmNota.Desconto_Rateado;

                    // Every item is marked as having its credit origin in the domestic market.
                    objRegistro_A170.IND_ORIG_CRED = CALTARIX.SPED.Std.Util.eIND_ORIG_CRED.OP_MERC_INT;
                    // CST_PIS and CST_COFINS must be non-null on every item, because their IDs are
                    // read with no checks.
                    objRegistro_A170.CST_PIS = itmNota.CST_PIS.ID;
                    objRegistro_A170.VL_BC_PIS = itmNota.PIS_BC_Valor;
                    objRegistro_A170.ALIQ_PIS = itmNota.PIS_Aliquota;
                    objRegistro_A170.VL_PIS = itmNota.PIS_Valor;

                    objRegistro_A170.CST_COFINS = itmNota.CST_COFINS.ID;
                    objRegistro_A170.VL_BC_COFINS = itmNota.COFINS_BC_Valor;
                    objRegistro_A170.ALIQ_COFINS = itmNota.COFINS_Aliquota;
                    objRegistro_A170.VL_COFINS = itmNota.COFINS_Valor;

                    // CFOPP must be non-null. Its account code becomes COD_CTA, and the cost
                    // centre stays empty.
                    objRegistro_A170.COD_CTA = itmNota.CFOPP.Codigo_Conta_Contabil;
                    objRegistro_A170.COD_CCUS = "";

                    // Registro 0200
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(itmNota.Codigo) == false)
                    {
                        // The 0200 record is built from the product behind the item, not from the
                        // item line, so Produto, its unit and its SPED item type must all be
                        // loaded.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
                        objRegistro_0200.COD_ITEM = itmNota.Codigo;
                        objRegistro_0200.DESCR_ITEM = itmNota.Descricao;
                        objRegistro_0200.COD_BARRA = itmNota.Produto.Codigo_GTIN;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        // UNID_INV comes from the product's unit, not from the unit on the item
                        // line.
                        objRegistro_0200.UNID_INV = itmNota.Produto.Unidade_Medida.ID;
                        objRegistro_0200.TIPO_ITEM = itmNota.Produto.SPED_Tipo_Item.Tipo;

                        // An empty NCM is written as eight zeros. COD_GEN is still taken from the
                        // raw NCM, so it stays empty in that case.
                        if (itmNota.Produto.NCM == "")
                            objRegistro_0200.COD_NCM = "00000000";
                        else
                            objRegistro_0200.COD_NCM = itmNota.Produto.NCM;

                        objRegistro_0200.EX_IPI = string.Empty;
                        // The genre code is the first two characters of the NCM.
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(itmNota.Produto.NCM, 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        // The ICMS rate is the product's default rate, not the rate charged on
                        // this note.
                        objRegistro_0200.ALIQ_ICMS = itmNota.Produto.ICMS_Aliquota;

                        // The unit check sits inside the new-item branch, so a unit is registered
                        // only when a new item brings it in. An item already in 0200 never adds
                        // its unit again.
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        // Registro 0190
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(itmNota.Produto.Unidade_Medida.ID) == false)
                        {
                            // The 0190 record gets the unit ID and name through its constructor,
                            // and that ID is the key tested just above.
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(itmNota.Produto.Unidade_Medida.ID, itmNota.Produto.Unidade_Medida.Nome));
                        }
                    }

                    // Registro 0400
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0400(itmNota.Tipo_Movimento.Codigo) == false)
                    {
                        // The operation type key is the item's own Tipo_Movimento code, so items
                        // of one note with different types each register their own 0400.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
                        objRegistro_0400.COD_NAT = itmNota.Tipo_Movimento.Codigo;
                        objRegistro_0400.DESCR_NAT = itmNota.Tipo_Movimento.Natureza_Operacao;

                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
                    }

                    // Registro A170
                    objRegistro_A100.Registros_A170.Add(objRegistro_A170);
                }

                // Only model 55 notes with non-empty observations get a 0450/A110 pair. The
                // observation is trimmed, stripped of special characters and cut to 255
                // characters.
                if (objNota_Propria.Serie_Fiscal.Modelo.ID == "55")
                {
                    // An observation made only of spaces passes this test. The Trim below then
                    // reduces it to an empty string before it is cleaned and cut.
                    if (objNota_Propria.Observacoes != string.Empty)
                    {
                        // In this method iContadorNotas is never advanced, so the code built here
                        // comes from its starting value for every note.
                        string sCOD_INF = string.Format("NP{0}", iContadorNotas.ToString());

                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objRegistro_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();
                        objRegistro_0450.COD_INF = sCOD_INF;
                        // Trimming happens before the cleaning and the 255-character cut, so
                        // leading and trailing spaces never use up part of the limit.
                        objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNota_Propria.Observacoes.Trim()), 255);

                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);

                        // A110 points at the 0450 just added through the shared COD_INF. Its own
                        // text is left empty, so the whole observation lives in 0450.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110 objRegistro_A110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110();
                        objRegistro_A110.COD_INF = sCOD_INF;
                        objRegistro_A110.TXT_COMPL = string.Empty;
                        objRegistro_A100.Registros_A110.Add(objRegistro_A110);
                    }
                }

                // Each finished note goes into the A001 list in query order, after the third-party
                // notes added by the builder that ran just before this one.
                objSped.Registro_0000.Registro_A001.Registros_A100.Add(objRegistro_A100);
            }

            // Finaliza Objeto de conexao com o Sql Server e limpa conjunto de dados
            rsFiscal.Dispose();
            // Every value taken from the rows was already converted to a string, decimal or date
            // when it was assigned. Disposing the DataSet therefore does not affect the records
            // already built.
            rsFiscal = null;
        }
        /// <summary>
        /// Exports incoming service notes of model 'SV' as A100 records with A170 items and A110
        /// links, after writing one A010 for the branch. Header amounts come from the query row,
        /// including the item credit sums. The participant is loaded from the customer or supplier
        /// tables only when its code is new. Items and complementary infos come from the reloaded
        /// clsNota_Fiscal_Terceiros. It runs right after Bloco 0, so it is the first builder to
        /// register participants, items, units and operation types.
        /// </summary>
        private static void MontaSped_Bloco_A_Terceiros(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet objfiscalIN;
            StringBuilder objSQL = new StringBuilder();
            int iContador = 0;

            OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros", 0, 0);

            // Registro A010
            CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A010 registroA010 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A010();
            registroA010.CNPJ = objFilialEspecifica.CNPJ;
            // A010 is added before the query runs, so the block gets one establishment record even
            // when no incoming service note matches.
            objSped.Registro_0000.Registro_A001.Registros_A010.Add(registroA010);

            // Notas Fiscais Terceiros
            objSQL = new StringBuilder();
            // ISNULL turns a missing customer link into '', and that empty value is what sends the
            // loop below down the supplier path.
            objSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            objSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            objSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            objSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi,fiin_tax3_valu, fiin_tax4_basi, ");
            objSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            // Each credit sum is its own correlated subquery over the item table. ISNULL makes a
            // note with no items report 0 in every sum, so the Convert.ToDecimal calls below never
            // meet DBNull for these columns.
            objSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            objSQL.Append("FROM Fiscal_Document_In ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            // The INNER JOIN to Distributor drops every incoming note that has no distributor,
            // even when a customer is linked. Customer is LEFT JOINed, so cust_code and
            // cust_docu_01 may be null.
            objSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            objSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // Incoming notes are picked by entry date, fiin_in___date, not by issue date. A note
            // issued before the range but entered inside it is therefore included.
            objSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only incoming notes with model 'SV' go into Bloco A.
            objSQL.Append("    AND fiin_fimo_fkey IN ('SV')");
            objSQL.AppendFormat("    AND fiin_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));

            // As with own notes, the full result is read into memory before the loop starts.
            objfiscalIN = objConexao.Carregar_DataSet(objSQL.ToString());

            // Notas Fiscais
            iContador = 0;
            foreach (DataRow rxFiscalIN in objfiscalIN.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (C100, 0150, A170, 0200)", ++iContador, objfiscalIN.Tables[0].Rows.Count);

                // Registro 0150
                string sCOD_PART = string.Empty;
                string sCOD_FK = string.Empty;
                // Cust_Pkey is ISNULL'd to '' in the query, so a note with no customer link falls
                // to the supplier branch. Supplier codes are prefixed "F" and customer codes "C",
                // so a supplier and a customer with the same numeric code never collide. With
                // bUsar_CNPJ_Cod_Participante set, the cleaned document number is the code
                // instead, so a customer and a supplier sharing a CNPJ map to one participant.
                if (rxFiscalIN["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // For example, dist_code 7 gives "F7".
                        sCOD_PART = string.Format("F{0}", rxFiscalIN["dist_code"].ToString());
                    }
                    else
                    {
                        // With the flag set, the supplier's document column is cleaned and used as
                        // the code, and the letter prefix is dropped.
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["dist_docu_01"].ToString());
                    }
                    sCOD_FK = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // If the customer key has no matching Customer row, the LEFT JOIN leaves
                        // cust_code as DBNull. Its ToString is empty, so the code becomes just
                        // "C".
                        sCOD_PART = string.Format("C{0}", rxFiscalIN["cust_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["cust_docu_01"].ToString());
                    }
                    sCOD_FK = "C";
                }

                // The check runs before any database load, so each customer or supplier is read
                // from the database only the first time its code appears in the whole file.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        // The customer is looked up by the raw key from the note, not by the code
                        // built above.
                        objCliente.ID = rxFiscalIN["Cust_Pkey"].ToString();
                        // When the customer fails to load, an empty 0150 record is still added,
                        // without COD_PART.
                        if (objCliente.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objCliente.Razao_Social;
                            // City and country may be null on the commercial address. COD_PAIS and
                            // COD_MUN then become empty strings instead of throwing.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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
                            // CNPJ, CPF and IE come from the loaded customer, with IE filled from
                            // its IE_RG field.
                            objRegistro_0150.CNPJ = objCliente.CNPJ;
                            objRegistro_0150.CPF = objCliente.CPF;
                            objRegistro_0150.IE = objCliente.IE_RG;
                            // The city is tested again for the municipality code, which needs only
                            // Cidade, not Pais.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            // The street name is copied in full here, without the 60-character cut
                            // used when own notes register a participant.
                            objRegistro_0150.SUFRAMA = objCliente.SUFRAMA;
                            objRegistro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        // The supplier is loaded by the distributor key from the row. The INNER
                        // JOIN on Distributor guarantees that key is present.
                        objFornecedor.ID = rxFiscalIN["Dist_Pkey"].ToString();
                        if (objFornecedor.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objFornecedor.Razao_Social;
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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
                            // Same field mapping as in the customer branch, read from the supplier
                            // instead.
                            objRegistro_0150.CNPJ = objFornecedor.CNPJ;
                            objRegistro_0150.CPF = objFornecedor.CPF;
                            objRegistro_0150.IE = objFornecedor.IE_RG;
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                            objRegistro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    // Added whether or not the load above succeeded. After a failed load, the
                    // record carries none of the fields set above.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                }

                // Registro A100
                clsNota_Fiscal_Terceiros objNota_Terceiros = new clsNota_Fiscal_Terceiros(null, objConexao);
                // The full note is loaded from the database again by key, to reach its items and
                // complementary info. Header values still come from the query row.
                objNota_Terceiros.Pkey = rxFiscalIN["fiin_pkey"].ToString();
                objNota_Terceiros.Carregar();

                // Every note here is marked as an entry issued by a third party. COD_SIT is always
                // the regular constant, so a cancelled incoming note is reported the same way as
                // any other.
                CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100 objRegistro_A100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A100();
                objRegistro_A100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.ENTRADA;
                objRegistro_A100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.TERCEIROS;
                objRegistro_A100.COD_PART = sCOD_PART;
                objRegistro_A100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_REGULAR_EXTEMPORANEO;
                // The series is fiin_type as stored.
                objRegistro_A100.SER = rxFiscalIN["fiin_type"].ToString();
                // SUB is left empty. If the text extracted for NUM_DOC holds nine digits or fewer,
                // the largest possible value, 999999999, stays below Int32.MaxValue, 2147483647.
                objRegistro_A100.SUB = "";
                // Takes the rightmost 9 characters of the document code, keeps only the digits and
                // converts them to an integer, which drops leading zeros. For example,
                // "NF000012345" becomes "000012345" and then 12345.
                objRegistro_A100.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(rxFiscalIN["fiin_code"].ToString(), 9))).ToString();

                // The access key is copied as stored, while the incoming goods builder keeps only
                // its letters and digits. A NULL key becomes an empty string through ToString.
                objRegistro_A100.CHV_NFSE = rxFiscalIN["fiin_nfe_chave_acesso"].ToString();
                // Convert.ToDateTime and Convert.ToDecimal throw on DBNull, so fiin_date,
                // fiin_in___date and fiin_valu must be filled on every selected note.
                objRegistro_A100.DT_DOC = Convert.ToDateTime(rxFiscalIN["fiin_date"]);
                objRegistro_A100.DT_EXE_SERV = Convert.ToDateTime(rxFiscalIN["fiin_in___date"]);
                objRegistro_A100.VL_DOC = Convert.ToDecimal(rxFiscalIN["fiin_valu"]);
                // The "Outros" payment indicator maps to SEM_PAGAMENTO. Every other value is
                // passed through unchanged.
                if (objNota_Terceiros.Pegar_Indicador_Forma_Pagamento() == clsNota_Fiscal_Terceiros.eNFe_IndPag.Outros)
                    objRegistro_A100.IND_PGTO = CALTARIX.SPED.Std.Util.eIND_PGTO.SEM_PAGAMENTO;
                else
                    objRegistro_A100.IND_PGTO = objNota_Terceiros.Pegar_Indicador_Forma_Pagamento();

                // The header discount comes from the note row, and each A170 carries the item's
                // apportioned share.
                objRegistro_A100.VL_DESC = Convert.ToDecimal(rxFiscalIN["fiin_disc_valu"]);
                // The PIS and COFINS bases are the full document value. The amounts are the summed
                // item credits.
                objRegistro_A100.VL_BC_PIS = Convert.ToDecimal(rxFiscalIN["fiin_valu"]);
                objRegistro_A100.VL_PIS = Convert.ToDecimal(rxFiscalIN["Credito_PIS"]);
                objRegistro_A100.VL_BC_COFINS = Convert.ToDecimal(rxFiscalIN["fiin_valu"]);
                objRegistro_A100.VL_COFINS = Convert.ToDecimal(rxFiscalIN["Credito_COFINS"]);

                // The retained amounts are filled from the same summed credits as VL_PIS and
                // VL_COFINS.
                objRegistro_A100.VL_PIS_RET = Convert.ToDecimal(rxFiscalIN["Credito_PIS"]);
                objRegistro_A100.VL_COFINS_RET = Convert.ToDecimal(rxFiscalIN["Credito_COFINS"]);

                // ISS here is the stored header amount fiin_tax3_valu, while own notes compute ISS
                // from their items inside the query.
                objRegistro_A100.VL_ISS = Convert.ToDecimal(rxFiscalIN["fiin_tax3_valu"]);

                // Items come from the reloaded note, so a note with no items still gets its A100,
                // just without A170 children.
                foreach (clsNota_Fiscal_Terceiros_Item itmNota in objNota_Terceiros.Itens_Nota)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170 objRegistro_A170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A170();
                    objRegistro_A170.NUM_ITEM = itmNota.Sequencia.ToString();
                    objRegistro_A170.COD_ITEM = itmNota.Codigo;
                    objRegistro_A170.DESCR_COMPL = itmNota.Descricao;
                    // The item value is the product total alone, without the IPI adjustment made
                    // for incoming goods items in Bloco C.
                    objRegistro_A170.VL_ITEM = itmNota.Total_Produto;
                    // The discount is the share of the note discount apportioned to the item.
                    objRegistro_A170.VL_DESC = itmNota.Desconto_Rateado;
                    objRegistro_A170.IND_ORIG_CRED = CALTARIX.SPED.Std.Util.eIND_ORIG_CRED.OP_MERC_INT;
                    objRegistro_A170.CST_PIS = itmNota.CST_PIS.ID;
                    // Bases and values are the credited amounts, while the rates are the item's
                    // general rates. An item with zero credit fields therefore shows its rate
                    // beside zero amounts.
                    objRegistro_A170.VL_BC_PIS = itmNota.PIS_CREDITO_BC;
                    objRegistro_A170.ALIQ_PIS = itmNota.PIS_Aliquota;
                    objRegistro_A170.VL_PIS = itmNota.PIS_CREDITO_Valor;
                    objRegistro_A170.CST_COFINS = itmNota.CST_COFINS.ID;
                    objRegistro_A170.VL_BC_COFINS = itmNota.COFINS_CREDITO_BC;
                    objRegistro_A170.ALIQ_COFINS = itmNota.COFINS_Aliquota;
                    objRegistro_A170.VL_COFINS = itmNota.COFINS_CREDITO_Valor;
                    // Both the account and the cost centre are empty for incoming service items.
                    objRegistro_A170.COD_CTA = "";
                    objRegistro_A170.COD_CCUS = "";
                    // Every incoming service item is given the same credit base nature.
                    objRegistro_A170.NAT_BC_CRED = CALTARIX.SPED.Std.Util.eNAT_BC_CRED.MERCADORIA_REVENDA;

                    // Registro 0200
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(itmNota.Codigo) == false)
                    {
                        // Same 0200 mapping as for own notes, except for how the NCM is read. The
                        // first builder to meet an item code decides which rule fills its record.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
                        objRegistro_0200.COD_ITEM = itmNota.Codigo;
                        objRegistro_0200.DESCR_ITEM = itmNota.Descricao;
                        objRegistro_0200.COD_BARRA = itmNota.Produto.Codigo_GTIN;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = itmNota.Produto.Unidade_Medida.ID;
                        objRegistro_0200.TIPO_ITEM = itmNota.Produto.SPED_Tipo_Item.Tipo;
                        // If reading the product's NCM throws, eight zeros are written instead. An
                        // empty NCM is written as it is.
                        try
                        {
                            objRegistro_0200.COD_NCM = itmNota.Produto.NCM;
                        }
                        catch (Exception)
                        {
                            objRegistro_0200.COD_NCM = "00000000";
                        }
                        objRegistro_0200.EX_IPI = string.Empty;
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(itmNota.Produto.NCM, 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = itmNota.Produto.ICMS_Aliquota;

                        // As elsewhere, the unit goes into 0190 only when this item code is new.
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        // Registro 0190
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(itmNota.Produto.Unidade_Medida.ID) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(itmNota.Produto.Unidade_Medida.ID, itmNota.Produto.Unidade_Medida.Nome));
                        }
                    }

                    // Registro 0400
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0400(itmNota.TipoMovimento.Codigo) == false)
                    {
                        // Incoming items expose their movement type as TipoMovimento, while own
                        // items use Tipo_Movimento. Both supply Codigo and Natureza_Operacao the
                        // same way.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
                        objRegistro_0400.COD_NAT = itmNota.TipoMovimento.Codigo;
                        objRegistro_0400.DESCR_NAT = itmNota.TipoMovimento.Natureza_Operacao;

                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
                    }

                    // Registro A170
                    objRegistro_A100.Registros_A170.Add(objRegistro_A170);
                }

                foreach (clsNota_Fiscal_Terceiros_Info_Complementar itmInforCompl in objNota_Terceiros.Informacoes_Complementares)
                {
                    // A complementary info code is added to 0450 once, using the first description
                    // met. Each note still gets its own A110 with its own complementary text.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0450(itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo) == false)
                    {
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objRegistro_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();
                        objRegistro_0450.COD_INF = itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo;
                        // The shared description is cut to 255 characters with no
                        // special-character removal, unlike the observation text of own notes.
                        objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(itmInforCompl.Informacao_Complementar_Documento_Fiscal.Descricao, 255);

                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);
                    }

                    // One A110 is built per complementary info on the note, in list order. Codes
                    // may repeat across notes because 0450 is shared.
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110 objRegistro_A110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_A110();
                    objRegistro_A110.COD_INF = itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo;
                    objRegistro_A110.TXT_COMPL = itmInforCompl.Descricao_Complementar;
                    objRegistro_A100.Registros_A110.Add(objRegistro_A110);
                }

                // The note goes into the same A001 list that the own-note builder appends to next.
                objSped.Registro_0000.Registro_A001.Registros_A100.Add(objRegistro_A100);

            }

            // Finaliza Objeto de conexao com o Sql Server e limpa conjunto de dados
            objfiscalIN.Dispose();
            // Row values were fully converted when assigned, so disposing the DataSet here leaves
            // the records intact.
            objfiscalIN = null;
        }

        /// <summary>
        /// Exports own notes of models 55 and 65 into C100 records with C170 items. Model 55 notes
        /// with observations also get C110 links to new 0450 entries. The query returns only keys,
        /// and every value comes from the reloaded clsNota_Fiscal_Propria. Each note's ICMS and IPI
        /// are added to the caller's totals by reference, on the debit side for exits and on the
        /// credit side otherwise. It runs after the incoming goods builder, so those credits are
        /// already in the totals when it starts.
        /// </summary>
        private static void MontaSped_Bloco_C_Proprias(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerarEntradas, bool bGerarSaidas, bool bApenasVendas, ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI, ref decimal dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet rsNotaFiscalPropria;
            StringBuilder objSQL = new StringBuilder();
            int iContador = 0;
            // Starts at 1, so the first observation code written by this method is "NP1".
            int iContadorNotas = 1;

            OnMudanca_StatusEvent("Gerando Bloco C - Notas Próprias", 0, 0);

            // Notas Fiscais
            objSQL = new StringBuilder();
            // Only the key is selected. Everything else is read from the reloaded note, so the
            // query needs no value columns.
            objSQL.Append("SELECT fiou_pkey ");
            objSQL.Append("FROM Fiscal_Document_Out ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            objSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            objSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            if (bApenasVendas)
            {
                objSQL.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
            }
            // Own notes of models 55 and 65 go to C100.
            objSQL.Append("    AND seri_modelo IN ('55', '65')");
            objSQL.AppendFormat("    AND fiou_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));
            // Same rule as in Bloco A: moty_tipo is filtered only when exactly one of the two
            // flags is true. Both true, or both false, returns both directions.
            if (bGerarEntradas & !bGerarSaidas)
            {
                objSQL.Append("    AND moty_tipo = 'E'");
            }
            else if (!bGerarEntradas & bGerarSaidas)
            {
                objSQL.Append("    AND moty_tipo = 'S'");
            }
            objSQL.Append("    AND fiou_stat = '4' ");
            objSQL.Append("    AND NOT fiou_docu_numb IS NULL");
            // The whole set of keys is in memory before the first note is reloaded.
            rsNotaFiscalPropria = objConexao.Carregar_DataSet(objSQL.ToString());

            iContador = 0;
            foreach (DataRow rxNotaFiscalPropria in rsNotaFiscalPropria.Tables[0].Rows)
            {
                // Raised once per key, before the note is reloaded, so a subscriber sees the count
                // advance even when a reload is slow.
                OnMudanca_StatusEvent("Gerando Bloco C100 e Derivados - Notas Próprias", ++iContador, rsNotaFiscalPropria.Tables[0].Rows.Count);

                // Registro C100
                clsNota_Fiscal_Propria objNota_Propria = new clsNota_Fiscal_Propria(null, objConexao);
                objNota_Propria.Pkey = rxNotaFiscalPropria["fiou_pkey"].ToString();
                objNota_Propria.Carregar();

                string sCOD_PART = null;
                string sF_C = null;

                // Same rule as in the own-note Bloco A builder, so a recipient met there keeps the
                // 0150 built there.
                if (objNota_Propria.Destinatario.Eh_Fornecedor)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = "F" + objNota_Propria.Destinatario.Fornecedor.Codigo;
                    }
                    else
                    {
                        if (objNota_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria.Destinatario.Fornecedor.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Propria.Destinatario.Fornecedor.CPF);
                        }
                    }
                    sF_C = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = "C" + objNota_Propria.Destinatario.Cliente.Codigo;
                    }
                    else
                    {
                        if (objNota_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria.Destinatario.Cliente.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Propria.Destinatario.Cliente.CPF);
                        }
                    }
                    sF_C = "C";
                }

                // Registro 0150
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sF_C, 1) == "C")
                    {
                        objRegistro_0150.COD_PART = sCOD_PART;
                        objRegistro_0150.NOME = objNota_Propria.Destinatario.Cliente.Razao_Social;
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sF_C, 1) == "F")
                    {
                        objRegistro_0150.COD_PART = sCOD_PART;
                        objRegistro_0150.NOME = objNota_Propria.Destinatario.Fornecedor.Razao_Social;
                    }
                    // As in Bloco A, Destinatario.Endereco.Cidade and its Pais are read with no
                    // null checks.
                    objRegistro_0150.COD_PAIS = objNota_Propria.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    objRegistro_0150.CNPJ = objNota_Propria.Destinatario.CNPJ;
                    objRegistro_0150.CPF = objNota_Propria.Destinatario.CPF;
                    objRegistro_0150.IE = objNota_Propria.Destinatario.IE;
                    objRegistro_0150.COD_MUN = objNota_Propria.Destinatario.Endereco.Cidade.Codigo_IBGE;
                    objRegistro_0150.SUFRAMA = objNota_Propria.Destinatario.SUFRAMA;
                    // Street names are cut to 60 characters.
                    objRegistro_0150.END_ = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Propria.Destinatario.Endereco.Logradouro, 60);
                    objRegistro_0150.NUM = objNota_Propria.Destinatario.Endereco.Numero;
                    objRegistro_0150.COMPL = objNota_Propria.Destinatario.Endereco.Complemento;
                    objRegistro_0150.BAIRRO = objNota_Propria.Destinatario.Endereco.Bairro;

                    // Added only when the code is new across every builder that ran before this
                    // one.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                }

                CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100 objRegistro_C100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100();
                if (objNota_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    objRegistro_C100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.SAIDA;
                }
                else
                {
                    objRegistro_C100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.ENTRADA;
                }
                // Every note here is marked as issued by the branch.
                objRegistro_C100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.PROPRIO;
                objRegistro_C100.COD_PART = sCOD_PART;
                // The model is left-padded with zeros to two characters.
                objRegistro_C100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNota_Propria.Serie_Fiscal.Modelo.ID, 2);
                // Every situation other than Cancelada is reported as a regular document.
                if (objNota_Propria.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
                {
                    // Impressa and the final else both give the regular code, so only Cancelada
                    // changes COD_SIT.
                    objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_REGULAR_EXTEMPORANEO;
                }
                else if (objNota_Propria.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
                {
                    objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_CANCELADO;
                }
                else
                {
                    objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_REGULAR_EXTEMPORANEO;
                }
                // The series is copied from the loaded series object.
                objRegistro_C100.SER = objNota_Propria.Serie_Fiscal.Serie;
                // NUM_DOC is an int here, so the note number must parse as a 32-bit integer.
                objRegistro_C100.NUM_DOC = Convert.ToInt32(objNota_Propria.Numero);
                // The key is copied as the note holds it, without the filtering applied to
                // incoming keys.
                objRegistro_C100.CHV_NFE = objNota_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                // DT_DOC is the emission date, and DT_E_S below falls back to it.
                objRegistro_C100.DT_DOC = objNota_Propria.Data_Emissao;
                // When there is no exit date (MinValue), the emission date is used.
                if (objNota_Propria.Data_Saida == DateTime.MinValue)
                    objRegistro_C100.DT_E_S = objNota_Propria.Data_Emissao;
                else
                    objRegistro_C100.DT_E_S = objNota_Propria.Data_Saida;
                // VL_DOC is the note total, read from the loaded note.
                objRegistro_C100.VL_DOC = objNota_Propria.Total_Nota;
                // The indicator is taken as the note returns it, with no remapping of its Outros
                // value.
                objRegistro_C100.IND_PGTO = objNota_Propria.Pegar_Indicador_Forma_Pagamento();
                objRegistro_C100.VL_DESC = objNota_Propria.Total_Desconto;
                // The non-taxed rebate is always 0.
                objRegistro_C100.VL_ABAT_NT = 0;
                // VL_MERC here is the note's own product total, whereas incoming goods notes sum
                // their C170 item values into it.
                objRegistro_C100.VL_MERC = objNota_Propria.Total_Produtos;
                // Freight types not listed here fall to SEM_COBRANÇA, the same as Sem_Frete.
                if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    // Each of the three contracting cases maps one to one, and the remaining two
                    // branches both give SEM_COBRANÇA.
                    objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.CONTRATAÇÃO_POR_CONTA_DO_EMIT;
                }
                else if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.CONTRATAÇÃO_POR_CONTA_DO_DEST_REM;
                }
                else if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.CONTRATAÇÃO_POR_CONTA_DE_TERCEIROS;
                }
                else if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.SEM_COBRANÇA;
                }
                else
                {
                    objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.SEM_COBRANÇA;
                }
                // Freight, insurance and other expenses are written as the note holds them, with
                // no embedded-freight test like the one on incoming notes.
                objRegistro_C100.VL_FRT = objNota_Propria.Total_Frete;
                objRegistro_C100.VL_SEG = objNota_Propria.Total_Seguro;
                objRegistro_C100.VL_OUT_DA = objNota_Propria.Total_Despesas_Acessorias;
                // Base and value come from the note totals, and the same ICMS value feeds the
                // running total below.
                objRegistro_C100.VL_BC_ICMS = objNota_Propria.ICMS_Valor_Base;
                objRegistro_C100.VL_ICMS = objNota_Propria.ICMS_Valor;
                // Exits add their ICMS and IPI to the debit totals. Every other movement type adds
                // to the credits.
                if (objNota_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    // For example, an exit with ICMS 18 and IPI 5 adds 18 to dDebitos_ICMS and 5
                    // to dDebitos_IPI. The same note as an entry would add those amounts to the
                    // credit totals instead.
                    dDebitos_ICMS += objNota_Propria.ICMS_Valor;
                    dDebitos_IPI += objNota_Propria.IPI_Valor;
                }
                else
                {
                    dCreditos_ICMS += objNota_Propria.ICMS_Valor;
                    dCreditos_IPI += objNota_Propria.IPI_Valor;
                }
                // ICMS ST base and value come from the note totals. Only ICMS and IPI are added to
                // the running totals.
                objRegistro_C100.VL_BC_ICMS_ST = objNota_Propria.ICMS_ST_Valor_Base;
                objRegistro_C100.VL_ICMS_ST = objNota_Propria.ICMS_ST_Valor;
                objRegistro_C100.VL_IPI = objNota_Propria.IPI_Valor;
                objRegistro_C100.VL_PIS = objNota_Propria.PIS_Valor;
                objRegistro_C100.VL_COFINS = objNota_Propria.COFINS_Valor;
                // PIS and COFINS ST are always 0.
                objRegistro_C100.VL_PIS_ST = 0;
                objRegistro_C100.VL_COFINS_ST = 0;

                // One C170 is built per item, in the order the reloaded note returns them.
                foreach (clsNota_Fiscal_Propria_Item itmNota in objNota_Propria.Itens)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170 objRegistro_C170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170();
                    // Here NUM_ITEM takes Sequencia directly, without the string conversion used
                    // for A170.
                    objRegistro_C170.NUM_ITEM = itmNota.Sequencia;
                    objRegistro_C170.COD_ITEM = itmNota.Codigo;
                    objRegistro_C170.DESCR_COMPL = itmNota.Descricao;
                    // QTD and UNID come from the item line, so the C170 unit can differ from the
                    // product unit that 0200 records.
                    objRegistro_C170.QTD = itmNota.Quantidade;
                    objRegistro_C170.UNID = itmNota.Unidade_Medida.ID;
                    objRegistro_C170.VL_ITEM = itmNota.Total_Produto_Servico;
                    objRegistro_C170.VL_DESC = itmNota.Desconto_Rateado;
                    
                    if (itmNota.Movimentou_Estoque)
                    {
                        // Tells whether the item moved stock.
                        objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.SIM;
                    }
                    else
                    {
                        // Any item that did not move stock is marked NAO.
                        objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.NAO;
                    }

                    // CST_ICMS is the origin ID joined with the CST ID, for example "0" and "40"
                    // give "040". Both objects must be non-null here.
                    objRegistro_C170.CST_ICMS = string.Format("{0}{1}", itmNota.CST_ICMS_Origem.ID, itmNota.CST_ICMS.ID);
                    // CFOPP must be non-null. Its ID is the CFOP, and its account code feeds
                    // COD_CTA further down.
                    objRegistro_C170.CFOP = itmNota.CFOPP.ID;
                    // This is the same code that the 0400 block below registers, so every COD_NAT
                    // written here has a 0400 entry by the time the item is done.
                    objRegistro_C170.COD_NAT = itmNota.Tipo_Movimento.Codigo;
                    objRegistro_C170.VL_BC_ICMS = itmNota.ICMS_BC_Valor;
                    objRegistro_C170.ALIQ_ICMS = itmNota.ICMS_Aliquota;
                    objRegistro_C170.VL_ICMS = itmNota.ICMS_Valor;
                    objRegistro_C170.VL_BC_ICMS_ST = itmNota.ICMS_ST_BC_Valor;
                    objRegistro_C170.ALIQ_ST = itmNota.ICMS_ST_Aliquota;
                    objRegistro_C170.VL_ICMS_ST = itmNota.ICMS_ST_Valor;
                    // Every item is marked for monthly apportionment.
                    objRegistro_C170.IND_APUR = CALTARIX.SPED.Std.Util.eIND_APUR.MENSAL;
                    // When an own-note item has no IPI CST, "01" is written.
                    if (itmNota.CST_IPI != null)
                        objRegistro_C170.CST_IPI = itmNota.CST_IPI.ID;
                    else
                        objRegistro_C170.CST_IPI = "01";
                    // The IPI framing code is always empty.
                    objRegistro_C170.COD_ENQ = "";
                    // IPI base, rate and value come from the item as charged.
                    objRegistro_C170.VL_BC_IPI = itmNota.IPI_BC_Valor;
                    objRegistro_C170.ALIQ_IPI = itmNota.IPI_Aliquota;
                    objRegistro_C170.VL_IPI = itmNota.IPI_Valor;
                    // CST_PIS and CST_COFINS must be non-null on every own item, because their IDs
                    // are read with no checks.
                    objRegistro_C170.CST_PIS = itmNota.CST_PIS.ID;
                    objRegistro_C170.VL_BC_PIS = itmNota.PIS_BC_Valor;
                    objRegistro_C170.ALIQ_PIS = itmNota.PIS_Aliquota;
                    // Only value-based PIS is reported, so the quantity base and the rate per
                    // quantity are always 0. COFINS below follows the same rule.
                    objRegistro_C170.QUANT_BC_PIS = 0;
                    objRegistro_C170.ALIQ_PIS_QUANT = 0;
                    objRegistro_C170.VL_PIS = itmNota.PIS_Valor;
                    objRegistro_C170.CST_COFINS = itmNota.CST_COFINS.ID;
                    objRegistro_C170.VL_BC_COFINS = itmNota.COFINS_BC_Valor;
                    objRegistro_C170.ALIQ_COFINS = itmNota.COFINS_Aliquota;
                    objRegistro_C170.QUANT_BC_COFINS = 0;
                    objRegistro_C170.ALIQ_COFINS_QUANT = 0;
                    objRegistro_C170.VL_COFINS = itmNota.COFINS_Valor;
                    // The account code comes from the item's CFOP, the same source as in A170.
                    objRegistro_C170.COD_CTA = itmNota.CFOPP.Codigo_Conta_Contabil;

                    // Registro 0200
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(itmNota.Codigo) == false)
                    {

                        // Here the 0200 record takes the product's NCM as stored. Whichever
                        // builder first meets an item code decides which NCM rule fills its
                        // record.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
                        objRegistro_0200.COD_ITEM = itmNota.Codigo;
                        objRegistro_0200.DESCR_ITEM = itmNota.Descricao;
                        objRegistro_0200.COD_BARRA = itmNota.Produto.Codigo_GTIN;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = itmNota.Produto.Unidade_Medida.ID;
                        objRegistro_0200.TIPO_ITEM = itmNota.Produto.SPED_Tipo_Item.Tipo;
                        // The NCM is written as stored, with no substitute for empty.
                        objRegistro_0200.COD_NCM = itmNota.Produto.NCM;
                        objRegistro_0200.EX_IPI = string.Empty;
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(itmNota.Produto.NCM, 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = itmNota.Produto.ICMS_Aliquota;

                        // The unit is checked only inside this new-item branch, as in the other
                        // builders.
                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        // Registro 0190
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(itmNota.Produto.Unidade_Medida.ID) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(itmNota.Produto.Unidade_Medida.ID, itmNota.Produto.Unidade_Medida.Nome));
                        }
                    }

                    // Registro 0400
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0400(itmNota.Tipo_Movimento.Codigo) == false)
                    {
                        // Keyed by the item's own movement type code.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
                        objRegistro_0400.COD_NAT = itmNota.Tipo_Movimento.Codigo;
                        objRegistro_0400.DESCR_NAT = itmNota.Tipo_Movimento.Natureza_Operacao;

                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
                    }

                    // Registro C170

                    objRegistro_C100.Registros_C170.Add(objRegistro_C170);
                }

                // Only model 55 notes get observations, so a model 65 note never produces a C110
                // or a 0450, even when its observations are filled.
                if (objNota_Propria.Serie_Fiscal.Modelo.ID == "55")
                {
                    // An observation made only of spaces passes this test and ends up as an empty
                    // text after Trim.
                    if (objNota_Propria.Observacoes != string.Empty)
                    {
                        // The code is "NP" plus a running counter that starts at 1 per call, for
                        // example NP1, NP2.
                        string sCOD_INF = string.Format("NP{0}", iContadorNotas.ToString());

                        // The new 0450 is added without an existence check. The running counter is
                        // what keeps its code distinct within this method.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objRegistro_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();
                        objRegistro_0450.COD_INF = sCOD_INF;
                        objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objNota_Propria.Observacoes.Trim()), 255);

                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);

                        // The counter advances only when an observation is written, so codes run
                        // without gaps across the notes that have one.
                        iContadorNotas += 1;

                        // C110 refers to the 0450 by the same code and leaves its own text empty.
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110 objRegistro_C110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110();
                        objRegistro_C110.COD_INF = sCOD_INF;
                        objRegistro_C110.TXT_COMPL = string.Empty;
                        objRegistro_C100.Registros_C110.Add(objRegistro_C110);
                    }
                }
                // The note goes into the C001 list after the incoming goods notes added earlier.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(objRegistro_C100);
            }
        }


        /// <summary>
        /// Reads incoming notes in two passes. The first pass takes models 1, 1B, 4 and 55 into
        /// C100 records with C170 items and C110 links, and adds each item's credited ICMS and IPI
        /// to the caller's credit totals. The second pass takes models 6, 28, 29 and 66 into C500
        /// headers with no items. Both passes share the participant code rule and the 0150
        /// registration. One C010 for the branch is written before either pass runs, and the debit
        /// totals are never changed here.
        /// </summary>
        private static void MontaSped_Bloco_C_Terceiros(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI, ref decimal dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet objfiscalIN;
            StringBuilder objSQL = new StringBuilder();
            // sUnidade is used only to build CST_ICMS, and it is reset to empty for each item
            // before use.
            string sUnidade = string.Empty;
            int iContador = 0;

            OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros", 0, 0);

            // Registro C010
            CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C010 registroC010 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C010();
            registroC010.CNPJ = objFilialEspecifica.CNPJ;
            // The C010 is marked VERTICAL and added before the query, so Bloco C gets it even when
            // no incoming goods note matches.
            registroC010.IND_ESCRI = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C010.eIND_ESCRI.VERTICAL;
            objSped.Registro_0000.Registro_C001.Registros_C010.Add(registroC010);

            // Notas Fiscais Terceiros
            objSQL = new StringBuilder();
            // Same column set as the service-note query, with fiin_tax1_valu in place of
            // fiin_tax3_valu.
            objSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            objSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            objSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            objSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            objSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            objSQL.Append("FROM Fiscal_Document_In ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            objSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            objSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // As for service notes, the entry date decides whether a note falls in the period.
            objSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Incoming notes of these models go to C100/C170. Models '6', '28', '29' and '66' are
            // read separately below for C500, and the transport models are read in Bloco D.
            objSQL.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55')");
            objSQL.AppendFormat("    AND fiin_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));

            // The first pass's rows are fully loaded before its loop starts.
            objfiscalIN = objConexao.Carregar_DataSet(objSQL.ToString());

            // Notas Fiscais
            iContador = 0;
            foreach (DataRow rxFiscalIN in objfiscalIN.Tables[0].Rows)
            {
                // The counter starts at 1 and runs to this pass's row count, then restarts for the
                // C500 pass.
                OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros (C100, 0150, C170, 0200, C190)", ++iContador, objfiscalIN.Tables[0].Rows.Count);

                // Registro 0150
                string sCOD_PART = string.Empty;
                string sCOD_FK = string.Empty;
                // Same participant-code rule as in Bloco A: "F" or "C" plus the code, or the
                // cleaned CNPJ or CPF, when the flag is set.
                if (rxFiscalIN["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    // Same code shapes as in Bloco A. For example, dist_code 7 gives "F7" and
                    // cust_code 12 gives "C12".
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = string.Format("F{0}", rxFiscalIN["dist_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["dist_docu_01"].ToString());
                    }
                    sCOD_FK = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = string.Format("C{0}", rxFiscalIN["cust_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["cust_docu_01"].ToString());
                    }
                    sCOD_FK = "C";
                }

                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = rxFiscalIN["Cust_Pkey"].ToString();
                        // If the customer fails to load, the 0150 still added below carries no
                        // COD_PART.
                        if (objCliente.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objCliente.Razao_Social;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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
                            objRegistro_0150.CNPJ = objCliente.CNPJ;
                            objRegistro_0150.CPF = objCliente.CPF;
                            objRegistro_0150.IE = objCliente.IE_RG;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objCliente.SUFRAMA;
                            objRegistro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = rxFiscalIN["Dist_Pkey"].ToString();
                        // If the supplier fails to load, the same empty 0150 is added.
                        if (objFornecedor.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objFornecedor.Razao_Social;
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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
                            objRegistro_0150.CNPJ = objFornecedor.CNPJ;
                            objRegistro_0150.CPF = objFornecedor.CPF;
                            objRegistro_0150.IE = objFornecedor.IE_RG;
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                            objRegistro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                }

                // Registro C100
                clsNota_Fiscal_Terceiros objNota_Terceiros = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota_Terceiros.Pkey = rxFiscalIN["fiin_pkey"].ToString();
                // The note is reloaded to reach its items and complementary infos. Header amounts
                // still come from the row.
                objNota_Terceiros.Carregar();

                CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100 objRegistro_C100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C100();
                // Every incoming goods note is an entry issued by a third party.
                objRegistro_C100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.ENTRADA;
                objRegistro_C100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.TERCEIROS;
                objRegistro_C100.COD_PART = sCOD_PART;
                // Pads the model to two characters, so "1" becomes "01". Codes that already have
                // two characters, such as "1B" and "55", are unchanged.
                objRegistro_C100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(rxFiscalIN["fiin_fimo_fkey"].ToString(), 2);
                // Always the regular code, because no cancelled case is read for incoming notes.
                objRegistro_C100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_REGULAR_EXTEMPORANEO;
                // The series is fiin_type as stored.
                objRegistro_C100.SER = rxFiscalIN["fiin_type"].ToString();
                // Same number extraction as in Bloco A: the last 9 characters, digits only, parsed
                // to int, so leading zeros are dropped.
                objRegistro_C100.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(rxFiscalIN["fiin_code"].ToString(), 9)));

                // Keeps only letters and digits of the access key, removing any separators stored
                // with it.
                objRegistro_C100.CHV_NFE = CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(rxFiscalIN["fiin_nfe_chave_acesso"].ToString());
                // These conversions throw on DBNull, so fiin_date, fiin_in___date and fiin_valu
                // must be filled.
                objRegistro_C100.DT_DOC = Convert.ToDateTime(rxFiscalIN["fiin_date"]);
                objRegistro_C100.DT_E_S = Convert.ToDateTime(rxFiscalIN["fiin_in___date"]);
                objRegistro_C100.VL_DOC = Convert.ToDecimal(rxFiscalIN["fiin_valu"]);
                // The indicator is computed twice, once for the test and once for the value. Both
                // calls read the same loaded note.
                if (objNota_Terceiros.Pegar_Indicador_Forma_Pagamento() == clsNota_Fiscal_Terceiros.eNFe_IndPag.Outros)
                    objRegistro_C100.IND_PGTO = CALTARIX.SPED.Std.Util.eIND_PGTO.SEM_PAGAMENTO;
                else
                    objRegistro_C100.IND_PGTO = objNota_Terceiros.Pegar_Indicador_Forma_Pagamento();

                // The header discount comes from the row, and VL_ABAT_NT is always 0.
                objRegistro_C100.VL_DESC = Convert.ToDecimal(rxFiscalIN["fiin_disc_valu"]);
                objRegistro_C100.VL_ABAT_NT = 0;
                // Every incoming note is reported with freight contracted by third parties,
                // whatever the note says.
                objRegistro_C100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.CONTRATAÇÃO_POR_CONTA_DE_TERCEIROS;
                // Freight goes into VL_FRT only when it is marked as embedded in the note.
                // Otherwise the freight value is not reported and VL_FRT is 0.
                if (Convert.ToBoolean(rxFiscalIN["fiin_frete_embutido"]))
                    objRegistro_C100.VL_FRT = Convert.ToDecimal(rxFiscalIN["fiin_tran_valu"]);
                else
                    objRegistro_C100.VL_FRT = 0;
                // Insurance and other expenses come from the row, and none of these header amounts
                // is checked against the items.
                objRegistro_C100.VL_SEG = Convert.ToDecimal(rxFiscalIN["fiin_insu_valu"]);
                objRegistro_C100.VL_OUT_DA = Convert.ToDecimal(rxFiscalIN["fiin_disp_valu"]);
                // The ICMS base and value are the sums of the item credit columns, not the note
                // totals.
                objRegistro_C100.VL_BC_ICMS = Convert.ToDecimal(rxFiscalIN["Credito_ICMS_Base"]);
                objRegistro_C100.VL_ICMS = Convert.ToDecimal(rxFiscalIN["Credito_ICMS"]);
                // ICMS ST comes from the note header columns, not from item credit sums.
                objRegistro_C100.VL_BC_ICMS_ST = Convert.ToDecimal(rxFiscalIN["fiin_tax4_basi"]);
                objRegistro_C100.VL_ICMS_ST = Convert.ToDecimal(rxFiscalIN["fiin_tax4_valu"]);
                // IPI, PIS and COFINS are the item credits summed in the query.
                objRegistro_C100.VL_IPI = Convert.ToDecimal(rxFiscalIN["Credito_IPI"]);
                objRegistro_C100.VL_PIS = Convert.ToDecimal(rxFiscalIN["Credito_PIS"]);
                objRegistro_C100.VL_COFINS = Convert.ToDecimal(rxFiscalIN["Credito_COFINS"]);
                // PIS and COFINS ST are always 0.
                objRegistro_C100.VL_PIS_ST = 0;
                objRegistro_C100.VL_COFINS_ST = 0;
                // Starts the merchandise total at zero. The item loop below adds each VL_ITEM to
                // it.
                objRegistro_C100.VL_MERC = 0;

                foreach (clsNota_Fiscal_Terceiros_Item itmNota in objNota_Terceiros.Itens_Nota)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170 objRegistro_C170 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170();
                    // NUM_ITEM takes the item's Sequencia as it is.
                    objRegistro_C170.NUM_ITEM = itmNota.Sequencia;
                    objRegistro_C170.COD_ITEM = itmNota.Codigo;

                    objRegistro_C170.DESCR_COMPL = itmNota.Descricao;
                    // Quantity and unit come from the item line.
                    objRegistro_C170.QTD = itmNota.Quantidade;
                    objRegistro_C170.UNID = itmNota.Unidade_Medida.ID;

                    // When IPI is charged but no IPI credit is taken, the IPI is added into the
                    // item value. For example, product 100 with IPI 10 and credit 0 gives VL_ITEM
                    // 110. When any credit is taken, the item value is the product total alone.
                    if (itmNota.IPI_Valor > 0 & itmNota.IPI_CREDITO_Valor == 0)
                    {
                        objRegistro_C170.VL_ITEM = itmNota.Total_Produto + itmNota.IPI_Valor;
                    }
                    else
                    {
                        // Also reached when there is no IPI or when any credit is taken, so a
                        // partial credit leaves the whole IPI out of VL_ITEM. For example, IPI 10
                        // with a credit of 4 gives a VL_ITEM equal to the product total alone.
                        objRegistro_C170.VL_ITEM = itmNota.Total_Produto;
                    }

                    // VL_MERC is the sum of the item values as worked out above, so it includes
                    // non-credited IPI. It depends on VL_ITEM already being set and on VL_MERC
                    // starting at zero.
                    objRegistro_C100.VL_MERC += objRegistro_C170.VL_ITEM;
                    // The discount is the item's apportioned share, and it is not subtracted from
                    // VL_MERC.
                    objRegistro_C170.VL_DESC = itmNota.Desconto_Rateado;
                    // IND_MOV follows whether the item moved stock, as for own items.
                    if (itmNota.Movimentou_Estoque)
                    {
                        objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.SIM;
                    }
                    else
                    {
                        objRegistro_C170.IND_MOV = CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C170.eIND_MOV.NAO;
                    }

                    // CST_ICMS is the origin digit followed by the CST code. Either part may be
                    // null and is then left out. For example, origin "0" and CST "00" give "000",
                    // and both null give an empty string.
                    sUnidade = string.Empty;
                    if (itmNota.CST_ICMS_Origem != null)
                        sUnidade = itmNota.CST_ICMS_Origem.ID;
                    if (itmNota.CST_ICMS != null)
                        sUnidade += itmNota.CST_ICMS.ID;
                    objRegistro_C170.CST_ICMS = sUnidade;
                    // CFOPP must be non-null, because unlike the CST objects just above it has no
                    // null check.
                    objRegistro_C170.CFOP = itmNota.CFOPP.ID;
                    objRegistro_C170.COD_NAT = itmNota.TipoMovimento.Codigo;
                    // Base, rate and value are the credited ICMS, not the ICMS charged on the
                    // note.
                    objRegistro_C170.VL_BC_ICMS = itmNota.ICMS_CREDITO_BC;
                    objRegistro_C170.ALIQ_ICMS = itmNota.ICMS_CREDITO_Aliquota;
                    objRegistro_C170.VL_ICMS = itmNota.ICMS_CREDITO_Valor;

                    // Incoming items add only their credited ICMS and IPI, not the full tax on the
                    // note.
                    dCreditos_ICMS += itmNota.ICMS_CREDITO_Valor;
                    dCreditos_IPI += itmNota.IPI_CREDITO_Valor;

                    // ICMS ST is taken as charged, not as credited.
                    objRegistro_C170.VL_BC_ICMS_ST = itmNota.ICMS_BC_ST;
                    objRegistro_C170.ALIQ_ST = itmNota.ICMS_Aliquota_ST;
                    objRegistro_C170.VL_ICMS_ST = itmNota.ICMS_Valor_ST;
                    objRegistro_C170.IND_APUR = CALTARIX.SPED.Std.Util.eIND_APUR.MENSAL;

                    // An incoming item with no IPI CST gets an empty CST_IPI.
                    if (itmNota.CST_IPI != null)
                        objRegistro_C170.CST_IPI = itmNota.CST_IPI.ID;
                    else
                        objRegistro_C170.CST_IPI = string.Empty;

                    // COD_ENQ is always empty, and the IPI base, rate and value are the credited
                    // amounts.
                    objRegistro_C170.COD_ENQ = "";
                    objRegistro_C170.VL_BC_IPI = itmNota.IPI_CREDITO_BC;
                    objRegistro_C170.ALIQ_IPI = itmNota.IPI_CREDITO_Aliquota;
                    objRegistro_C170.VL_IPI = itmNota.IPI_CREDITO_Valor;
                    // CST_PIS and CST_COFINS must be non-null on every incoming item.
                    objRegistro_C170.CST_PIS = itmNota.CST_PIS.ID;
                    objRegistro_C170.VL_BC_PIS = itmNota.PIS_CREDITO_BC;
                    objRegistro_C170.ALIQ_PIS = itmNota.PIS_Aliquota;
                    // The quantity fields are 0 for both PIS and COFINS, as in the own-note
                    // builder.
                    objRegistro_C170.QUANT_BC_PIS = 0;
                    objRegistro_C170.ALIQ_PIS_QUANT = 0;
                    objRegistro_C170.VL_PIS = itmNota.PIS_CREDITO_Valor;
                    objRegistro_C170.CST_COFINS = itmNota.CST_COFINS.ID;
                    objRegistro_C170.VL_BC_COFINS = itmNota.COFINS_CREDITO_BC;
                    objRegistro_C170.ALIQ_COFINS = itmNota.COFINS_Aliquota;
                    objRegistro_C170.QUANT_BC_COFINS = 0;
                    objRegistro_C170.ALIQ_COFINS_QUANT = 0;
                    objRegistro_C170.VL_COFINS = itmNota.COFINS_CREDITO_Valor;
                    // The account code comes from the item's CFOP.
                    objRegistro_C170.COD_CTA = itmNota.CFOPP.Codigo_Conta_Contabil;

                    // Registro 0200
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(itmNota.Codigo) == false)
                    {
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200 objRegistro_0200 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0200();
                        objRegistro_0200.COD_ITEM = itmNota.Codigo;
                        objRegistro_0200.DESCR_ITEM = itmNota.Descricao;
                        objRegistro_0200.COD_BARRA = itmNota.Produto.Codigo_GTIN;
                        objRegistro_0200.COD_ANT_ITEM = string.Empty;
                        objRegistro_0200.UNID_INV = itmNota.Produto.Unidade_Medida.ID;
                        objRegistro_0200.TIPO_ITEM = itmNota.Produto.SPED_Tipo_Item.Tipo;

                        // Here an empty NCM is replaced by eight zeros, while the own-note Bloco C
                        // builder writes it as stored. An item code first met here keeps the
                        // zero-filled form.
                        if (itmNota.Produto.NCM == "")
                            objRegistro_0200.COD_NCM = "00000000";
                        else
                            objRegistro_0200.COD_NCM = itmNota.Produto.NCM;

                        objRegistro_0200.EX_IPI = string.Empty;
                        objRegistro_0200.COD_GEN = CALTARIX.Funcoes.Texto.Pegar_Esquerda(itmNota.Produto.NCM, 2);
                        objRegistro_0200.COD_LST = string.Empty;
                        objRegistro_0200.ALIQ_ICMS = itmNota.Produto.ICMS_Aliquota;

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(objRegistro_0200);

                        // Registro 0190
                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(itmNota.Produto.Unidade_Medida.ID) == false)
                        {
                            // The unit is registered only for a new item code.
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0190(itmNota.Produto.Unidade_Medida.ID, itmNota.Produto.Unidade_Medida.Nome));
                        }
                    }

                    // Registro 0400
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0400(itmNota.TipoMovimento.Codigo) == false)
                    {
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400 objRegistro_0400 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0400();
                        objRegistro_0400.COD_NAT = itmNota.TipoMovimento.Codigo;
                        objRegistro_0400.DESCR_NAT = itmNota.TipoMovimento.Natureza_Operacao;

                        // Keyed by the item's own movement type code.
                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(objRegistro_0400);
                    }

                    // Registro C170

                    objRegistro_C100.Registros_C170.Add(objRegistro_C170);
                }

                foreach (clsNota_Fiscal_Terceiros_Info_Complementar itmInforCompl in objNota_Terceiros.Informacoes_Complementares)
                {
                    // Shared 0450 entry per info code. Each note gets its own C110 with its
                    // specific text.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0450(itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo) == false)
                    {
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objRegistro_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();
                        objRegistro_0450.COD_INF = itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo;
                        // The description is cut to 255 characters with no cleaning.
                        objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(itmInforCompl.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);
                    }

                    // One C110 is built per info, carrying the note's own complementary text.
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110 objRegistro_C110 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C110();
                    objRegistro_C110.COD_INF = itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo;
                    objRegistro_C110.TXT_COMPL = itmInforCompl.Descricao_Complementar;
                    objRegistro_C100.Registros_C110.Add(objRegistro_C110);
                }

                // Incoming goods notes enter the C001 list before the own notes added by the next
                // builder.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(objRegistro_C100);
            }

            // Finaliza Objeto de conexao com o Sql Server e limpa conjunto de dados
            objfiscalIN.Dispose();
            // The same variable is reused for the C500 query below.
            objfiscalIN = null;

            // C500 pass: documents of the utility models, reported only at header level.
            OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", 0, 0);
            // A fresh builder starts the second query, so no text from the first query is carried
            // over.
            objSQL = new StringBuilder();
            objSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            objSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            objSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            objSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            objSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            objSQL.Append("    fiin_sccee_id, fiin_sccgs_id, fiin_sctpl_id, fiin_scgrt_id, fiin_sccag_id, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS ");
            objSQL.Append("FROM Fiscal_Document_In ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            objSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            objSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            objSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Second pass over incoming notes for C500. These documents get no item records; ICMS,
            // PIS and COFINS come from the item credits summed in the query.
            objSQL.Append("    AND fiin_fimo_fkey IN ('6', '28', '29','66')");
            // Same branch filter as in the first pass.
            objSQL.AppendFormat("    AND fiin_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));

            // The rows of the second pass are loaded in full before the loop.
            objfiscalIN = objConexao.Carregar_DataSet(objSQL.ToString());
            // The counter is reset so this pass's progress restarts at 1.
            iContador = 0;
            foreach (DataRow rxFiscalIN in objfiscalIN.Tables[0].Rows)
            {
                // Message and counter for the C500 rows.
                OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", ++iContador, objfiscalIN.Tables[0].Rows.Count);

                // Registro 0150
                string sCOD_PART = string.Empty;
                string sCOD_FK = string.Empty;
                // Same participant-code rule as above.
                if (rxFiscalIN["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    // Same code shapes as in the first pass.
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = string.Format("F{0}", rxFiscalIN["dist_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["dist_docu_01"].ToString());
                    }
                    sCOD_FK = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = string.Format("C{0}", rxFiscalIN["cust_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["cust_docu_01"].ToString());
                    }
                    sCOD_FK = "C";
                }

                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = rxFiscalIN["Cust_Pkey"].ToString();
                        if (objCliente.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objCliente.Razao_Social;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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
                            objRegistro_0150.CNPJ = objCliente.CNPJ;
                            objRegistro_0150.CPF = objCliente.CPF;
                            objRegistro_0150.IE = objCliente.IE_RG;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objCliente.SUFRAMA;
                            objRegistro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = rxFiscalIN["Dist_Pkey"].ToString();
                        if (objFornecedor.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objFornecedor.Razao_Social;
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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
                            objRegistro_0150.CNPJ = objFornecedor.CNPJ;
                            objRegistro_0150.CPF = objFornecedor.CPF;
                            objRegistro_0150.IE = objFornecedor.IE_RG;

                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                            objRegistro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    // Added even if the load failed, as in the first pass.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                }

                // Registro C500
                clsNota_Fiscal_Terceiros objNota_Terceiros = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota_Terceiros.Pkey = rxFiscalIN["fiin_pkey"].ToString();
                objNota_Terceiros.Carregar();

                // C500 takes header values only. No item, C110 or 0450 record is made for these
                // documents.
                CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C500 objRegistro_C500 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_C500();
                objRegistro_C500.COD_PART = sCOD_PART;
                // The model is padded to two characters, so "6" becomes "06", while two-character
                // codes stay as they are.
                objRegistro_C500.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(rxFiscalIN["fiin_fimo_fkey"].ToString(), 2);
                // Always the regular code.
                objRegistro_C500.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_REGULAR_EXTEMPORANEO;
                objRegistro_C500.SER = rxFiscalIN["fiin_type"].ToString();
                // SUB is always empty here.
                objRegistro_C500.SUB = string.Empty;
                // The document number comes from the last 9 characters of fiin_code, digits only,
                // parsed to int.
                objRegistro_C500.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(rxFiscalIN["fiin_code"].ToString(), 9)));
                // These conversions throw on DBNull, so both dates and the total must be filled.
                objRegistro_C500.DT_DOC = Convert.ToDateTime(rxFiscalIN["fiin_date"]);
                objRegistro_C500.DT_ENT = Convert.ToDateTime(rxFiscalIN["fiin_in___date"]);
                objRegistro_C500.VL_DOC = Convert.ToDecimal(rxFiscalIN["fiin_valu"]);
                // ICMS, PIS and COFINS are the item credits summed in the query. This query has no
                // IPI sum.
                objRegistro_C500.VL_ICMS = Convert.ToDecimal(rxFiscalIN["Credito_ICMS"]);
                // COD_INF is empty, so a C500 never links to a 0450.
                objRegistro_C500.COD_INF = string.Empty;
                objRegistro_C500.VL_PIS = Convert.ToDecimal(rxFiscalIN["Credito_PIS"]);
                objRegistro_C500.VL_COFINS = Convert.ToDecimal(rxFiscalIN["Credito_COFINS"]);
                // Only alphanumerics of the stored key are kept.
                objRegistro_C500.CHV_DOCe = CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(rxFiscalIN["fiin_nfe_chave_acesso"].ToString());

                // Added to the C500 list, which is separate from the C100 list.
                objSped.Registro_0000.Registro_C001.Registros_C500.Add(objRegistro_C500);
            }

            // Finaliza Objeto de conexao com o Sql Server e limpa conjunto de dados
            objfiscalIN.Dispose();
            // Row values were converted when assigned, so the records stay intact after disposal.
            objfiscalIN = null;
        }


        private static void MontaSped_Bloco_D_Proprias(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder objSQL = new StringBuilder();
            DataSet rsDataSet;
        }
        /// <summary>
        /// Exports incoming transport documents of the listed models as D100 records, after writing
        /// one D010 for the branch. Header amounts come from the row and from the item credit sums.
        /// The participant follows the same code rule as in the other incoming builders. The
        /// reloaded note supplies only its complementary infos. It runs last, so participants and
        /// info codes met in earlier blocks are reused here.
        /// </summary>
        private static void MontaSped_Bloco_D_Terceiros(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet objfiscalIN;
            StringBuilder objSQL = new StringBuilder();
            int iContador = 0;

            OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros", 0, 0);

            // Registro D010
            CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D010 registroD010 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D010();
            registroD010.CNPJ = objFilialEspecifica.CNPJ;
            // D010 is added before the query, so Bloco D gets it even when no transport document
            // matches.
            objSped.Registro_0000.Registro_D001.Registros_D010.Add(registroD010);

            // Notas Fiscais Terceiros
            objSQL = new StringBuilder();
            // Same column list as the incoming service-note query; only the model list in the
            // WHERE clause differs.
            objSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            objSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            objSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            objSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi,fiin_tax3_valu, fiin_tax4_basi, ");
            objSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            objSQL.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            objSQL.Append("FROM Fiscal_Document_In ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            objSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            objSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // Selected by entry date, as in the other incoming builders.
            objSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Models read for D100.
            objSQL.Append("    AND fiin_fimo_fkey IN ('7','8','8B','9','10','11','26','27','57','63','67')");
            objSQL.AppendFormat("    AND fiin_site = '{0}'", Escapar_SQL(objFilialEspecifica.ID));

            // All matching rows are loaded before the loop.
            objfiscalIN = objConexao.Carregar_DataSet(objSQL.ToString());

            // Notas de Transporte
            iContador = 0;
            // The counter restarts at 1 on each call.
            foreach (DataRow rxFiscalIN in objfiscalIN.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (C100, 0150, A170, 0200)", ++iContador, objfiscalIN.Tables[0].Rows.Count);

                // Registro 0150
                string sCOD_PART = string.Empty;
                string sCOD_FK = string.Empty;
                // Same participant-code rule as above.
                if (rxFiscalIN["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // Same code shapes as before, for example dist_code 7 gives "F7".
                        sCOD_PART = string.Format("F{0}", rxFiscalIN["dist_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["dist_docu_01"].ToString());
                    }
                    sCOD_FK = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        sCOD_PART = string.Format("C{0}", rxFiscalIN["cust_code"].ToString());
                    }
                    else
                    {
                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(rxFiscalIN["cust_docu_01"].ToString());
                    }
                    sCOD_FK = "C";
                }

                // Only new codes get a 0150, so a participant met in Bloco A or C is not loaded
                // again.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150 objRegistro_0150 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0150();
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "C")
                    {
                        clsCliente objCliente = new clsCliente(null, objConexao);
                        objCliente.ID = rxFiscalIN["Cust_Pkey"].ToString();
                        if (objCliente.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objCliente.Razao_Social;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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
                            objRegistro_0150.CNPJ = objCliente.CNPJ;
                            objRegistro_0150.CPF = objCliente.CPF;
                            objRegistro_0150.IE = objCliente.IE_RG;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                objRegistro_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                objRegistro_0150.COD_MUN = string.Empty;
                            }
                            objRegistro_0150.SUFRAMA = objCliente.SUFRAMA;
                            objRegistro_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objCliente.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sCOD_FK, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = rxFiscalIN["Dist_Pkey"].ToString();
                        // The supplier is loaded by the distributor key, which the INNER JOIN
                        // guarantees on every row.
                        if (objFornecedor.Carregar())
                        {
                            objRegistro_0150.COD_PART = sCOD_PART;
                            objRegistro_0150.NOME = objFornecedor.Razao_Social;
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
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

                            objRegistro_0150.CNPJ = objFornecedor.CNPJ;
                            objRegistro_0150.CPF = objFornecedor.CPF;
                            // IE is the supplier's IE_RG.
                            objRegistro_0150.IE = objFornecedor.IE_RG;
                            // A failure while reading the city code leaves COD_MUN unset and does
                            // not stop the record.
                            try
                            {
                            objRegistro_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            catch (Exception)
                            { }
                            objRegistro_0150.SUFRAMA = objFornecedor.SUFRAMA;
                            objRegistro_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                            objRegistro_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                            objRegistro_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                            objRegistro_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    // Added even if the load failed.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                }

                // Registro D100
                clsNota_Fiscal_Terceiros objNota_Terceiros = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNota_Terceiros.Pkey = rxFiscalIN["fiin_pkey"].ToString();
                // Reloaded only to reach Informacoes_Complementares.
                objNota_Terceiros.Carregar();

                CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D100 objRegistro_D100 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_D100();
                // Every transport document is an entry issued by a third party, with the regular
                // situation code.
                objRegistro_D100.IND_OPER = CALTARIX.SPED.Std.Util.eIND_OPER.ENTRADA;
                objRegistro_D100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.TERCEIROS;
                objRegistro_D100.COD_PART = sCOD_PART;
                objRegistro_D100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.DOCUMENTO_REGULAR_EXTEMPORANEO;
                // The series is fiin_type, and SUB is empty.
                objRegistro_D100.SER = rxFiscalIN["fiin_type"].ToString();
                objRegistro_D100.SUB = "";
                // The model is padded, so "7" becomes "07", while "8B" and "57" stay as they are.
                objRegistro_D100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(rxFiscalIN["fiin_fimo_fkey"].ToString(), 2);
                // The number is parsed to int and back to string, so "000045" becomes "45".
                objRegistro_D100.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(rxFiscalIN["fiin_code"].ToString(), 9))).ToString();
                // Only the letters and digits of the stored key are kept.
                objRegistro_D100.CHV_CTE = CALTARIX.Funcoes.Texto.Pegar_Alfanumericos(rxFiscalIN["fiin_nfe_chave_acesso"].ToString()).ToString();
                objRegistro_D100.DT_DOC = Convert.ToDateTime(rxFiscalIN["fiin_date"]);
                // DT_A_P is the entry date, the same column that selected the row.
                objRegistro_D100.DT_A_P = Convert.ToDateTime(rxFiscalIN["fiin_in___date"]);
                // Value and discount come from the row, and both must be non-null for the
                // conversions.
                objRegistro_D100.VL_DOC = Convert.ToDecimal(rxFiscalIN["fiin_valu"]);
                objRegistro_D100.VL_DESC = Convert.ToDecimal(rxFiscalIN["fiin_disc_valu"]);
                // The freight indicator is always SEM_COBRANÇA.
                objRegistro_D100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.SEM_COBRANÇA;
                // The service value is the full document value.
                objRegistro_D100.VL_SERV = Convert.ToDecimal(rxFiscalIN["fiin_valu"]);
                // The ICMS base and value are the summed item credits.
                objRegistro_D100.VL_BC_ICMS = Convert.ToDecimal(rxFiscalIN["Credito_ICMS_Base"]);
                objRegistro_D100.VL_ICMS = Convert.ToDecimal(rxFiscalIN["Credito_ICMS"]);
                // VL_NT is always 0.
                objRegistro_D100.VL_NT = 0;
                // No account code is available for incoming transport documents, so COD_CTA is empty.
                objRegistro_D100.COD_CTA = "";

                // D100 holds one COD_INF, so when a note has several complementary infos, the last
                // one in the list wins.
                foreach (clsNota_Fiscal_Terceiros_Info_Complementar itmInforCompl in objNota_Terceiros.Informacoes_Complementares)
                {
                    // Every info code is still registered in 0450, including codes that a later
                    // entry in the same loop overwrites on D100.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0450(itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo) == false)
                    {
                        CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450 objRegistro_0450 = new CALTARIX.SPED.Std.CONTRIBUICOES.Registro_0450();
                        objRegistro_0450.COD_INF = itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo;
                        // Cut to 255 characters with no cleaning.
                        objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(itmInforCompl.Informacao_Complementar_Documento_Fiscal.Descricao, 255);

                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);
                    }

                    // Overwritten on every pass through the loop.
                    objRegistro_D100.COD_INF = itmInforCompl.Informacao_Complementar_Documento_Fiscal.Codigo;
                }
                // Added to the D001 list once its COD_INF is settled.
                objSped.Registro_0000.Registro_D001.Registros_D100.Add(objRegistro_D100);
            }

            // Finaliza Objeto de conexao com o Sql Server e limpa conjunto de dados
            objfiscalIN.Dispose();
            // Row values were converted when assigned, so disposing here leaves the D100 records
            // intact.
            objfiscalIN = null;
        }

        private static void MontaSped_Bloco_F(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder objSQL = new StringBuilder();
            DataSet rsDataSet;
        }

        private static void MontaSped_Bloco_M(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder objSQL = new StringBuilder();
            DataSet rsDataSet;
        }

    }
}
