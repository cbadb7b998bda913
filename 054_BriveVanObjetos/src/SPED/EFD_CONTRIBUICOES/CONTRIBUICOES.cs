/*
 * Fills an EFD-Contribuições object tree for one branch and period by querying the fiscal document
 * tables and copying their values into register objects. Montar_SPED runs the block builders in a
 * fixed order: block 0 comes first and loads the branch, then set the header, accountant, regime
 * and establishment records; blocks A, C and D follow for third-party and own-issue documents.
 * Every builder appends to the same objSped. The shared tables for participants (0150), items
 * (0200), units (0190), operation natures (0400) and complementary texts (0450) are guarded by
 * Existe_ checks, so the first document that mentions a code defines its record. Both block C
 * builders also add ICMS and IPI amounts into four totals passed by reference, and progress text
 * goes out through one static event.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos.SPED.EFD_CONTRIBUICOES
{
    public class CONTRIBUICOES
    {

        #region "Eventos"

        /// <summary>
        /// Progress callback signature: a text message, the current step and the total steps.
        /// Block-level messages pass 0 and 0, while the per-document loops pass a running row count
        /// and the number of rows the query returned, so a listener can tell a heading from a
        /// measurable step.
        /// </summary>
        public delegate void Status_MontaSpedEventHandler(string sMensagem, int iProgresso_Atual, int iProgresso_Total);
        /// <summary>
        /// Static event, so every subscriber receives the messages of every run of every builder in
        /// this class, and a subscriber stays attached until it removes itself.
        /// </summary>
        public static event Status_MontaSpedEventHandler Status_MontaSped;
        /// <summary>
        /// Single raising point used by all builders. With no subscriber attached the message is
        /// simply dropped, so the generation itself never depends on a listener being present.
        /// </summary>
        protected static void OnMudanca_StatusEvent(string sMensagem, int iProgresso_Atual, int iProgresso_Total)
        {
            // The null check is needed because invoking an event with no handlers attached would
            // throw a NullReferenceException and abort the whole generation.
            if(Status_MontaSped != null)
            {
                Status_MontaSped(sMensagem, iProgresso_Atual, iProgresso_Total);
            }
        }

        #endregion

        #region "Funcoes Publicas"

        /// <summary>
        /// Public entry point. The flags bGerar_Entradas and bGerar_Saidas narrow by movement type,
        /// and bApenas_Vendas keeps only sale or return movements. Only the own-issue queries add
        /// SQL conditions for these three flags. bUsar_CNPJ_Cod_Participante switches participant
        /// codes from a letter plus the internal code to the digits of the CNPJ or CPF. objSped
        /// should be fresh for each run, because records are appended and never cleared here.
        /// </summary>
        public static void Montar_SPED(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            // Running ICMS and IPI totals. They start at zero and are passed by reference into
            // both block C builders, which add to them. The third-party builder adds item credits,
            // and the own-issue builder adds debits for exit notes and credits for the other
            // notes.
            double dDebitos_ICMS = 0;
            double dCreditos_ICMS = 0;
            double dDebitos_IPI = 0;
            double dCreditos_IPI = 0;

            // Block 0 must run first: it loads the branch when it has not been loaded yet, and
            // every later builder reads the branch's ID for its SQL filter and its CNPJ for the
            // A010, C010 and D010 records.
            MontaSped_Bloco_0(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
            // Third-party service documents are appended to Registros_A100 before the own-issue
            // ones. Swapping these two calls changes the order of A100 records, and which document
            // first defines a shared 0150, 0200 or 0400 entry.
            MontaSped_Bloco_A_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
            MontaSped_Bloco_A_Proprias(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
            // The third-party C builder takes no movement-type or sales-only flags, so its two
            // queries select by date, model key and branch only.
            MontaSped_Bloco_C_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, ref dDebitos_ICMS, ref dCreditos_ICMS, ref dDebitos_IPI, ref dCreditos_IPI, bUsar_CNPJ_Cod_Participante);
            // Receives the same four totals by reference after the third-party builder, so on
            // return they hold the sum of both builders' contributions.
            MontaSped_Bloco_C_Proprias(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, ref dDebitos_ICMS, ref dCreditos_ICMS, ref dDebitos_IPI, ref dCreditos_IPI, bUsar_CNPJ_Cod_Participante);
            // Block D third-party documents come last. They also write participants and
            // complementary texts into the shared tables, so entries already added by blocks A and
            // C are reused and not duplicated.
            MontaSped_Bloco_D_Terceiros(objConexao, objSped, objFilialEspecifica, dData_Inicio, dData_Final, bGerar_Entradas, bGerar_Saidas, bApenas_Vendas, bUsar_CNPJ_Cod_Participante);
        }

        #endregion

        #region "Funcoes"

        /// <summary>
        /// Builds the block 0 header records from the branch and from fixed values. It runs no
        /// query: everything comes from objFilialEspecifica and its accountant, plus constants for
        /// the regime and revenue fields.
        /// </summary>
        private static void MontaSped_Bloco_0(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            OnMudanca_StatusEvent("Gerando Bloco 0", 0, 0);

            #region Registro 0000 - ABERTURA DO ARQUIVO DIGITAL E IDENTIFICAÇÃO DA ENTIDADE

            OnMudanca_StatusEvent("Gerando Bloco 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);

            // The branch is loaded only once. A caller that passes an already loaded branch keeps
            // its in-memory values, and every property read below depends on this load having
            // happened.
            if(objFilialEspecifica.Carregado == false) objFilialEspecifica.Carregar();

            // The file is always declared as an original filing with no special situation, so the
            // previous receipt number is left empty.
            objSped.Registro_0000.TIPO_ESCRIT = EVRANO.SPED.CONTRIBUICOES.Registro_0000.eTIPO_ESCRIT.Original;
            objSped.Registro_0000.IND_SIT_ESP = EVRANO.SPED.CONTRIBUICOES.Registro_0000.eIND_SIT_ESP.Nenhum;
            objSped.Registro_0000.NUM_REC_ANTERIOR = "";
            objSped.Registro_0000.DT_INI = dData_Inicio;
            objSped.Registro_0000.DT_FIN = dData_Final;
            objSped.Registro_0000.NOME = objFilialEspecifica.Razao_Social;
            objSped.Registro_0000.CNPJ = objFilialEspecifica.CNPJ;
            // The state abbreviation here comes through the city's UF object, while the 0140
            // record below reads Endereco.UF directly; the two can differ if the branch data is
            // inconsistent.
            objSped.Registro_0000.UF = objFilialEspecifica.Endereco.Cidade.UF.Sigla;
            objSped.Registro_0000.COD_MUN = objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
            objSped.Registro_0000.SUFRAMA = string.Empty;
            // Legal nature and activity type are fixed constants, not read from the branch, so
            // every branch is declared with the same values.
            objSped.Registro_0000.IND_NAT_PJ = EVRANO.SPED.CONTRIBUICOES.Registro_0000.eIND_NAT_PJ.Sociedade_Empresaria_Geral;
            objSped.Registro_0000.IND_ATIV = EVRANO.SPED.CONTRIBUICOES.Registro_0000.eIND_ATIV.Industrial_Equiparado_Comercial;

            #endregion

            #region Registro 0100 - Dados do Contabilista

            OnMudanca_StatusEvent("Gerando Bloco 0100 - Dados do Contabilista", 0, 0);

            // One accountant record is added per call, built entirely from the branch's
            // Contabilista and that accountant's address. Calling the builder twice on the same
            // objSped adds a second 0100.
            EVRANO.SPED.CONTRIBUICOES.Registro_0100 oRegistro_0100 = new EVRANO.SPED.CONTRIBUICOES.Registro_0100();
            oRegistro_0100.NOME = objFilialEspecifica.Contabilista.Nome;
            oRegistro_0100.CPF = objFilialEspecifica.Contabilista.CPF;
            oRegistro_0100.CRC = objFilialEspecifica.Contabilista.CRC;
            oRegistro_0100.CNPJ = objFilialEspecifica.Contabilista.CNPJ;
            oRegistro_0100.CEP = objFilialEspecifica.Contabilista.Endereco.CEP;
            oRegistro_0100.END_ = objFilialEspecifica.Contabilista.Endereco.Logradouro;
            oRegistro_0100.NUM = objFilialEspecifica.Contabilista.Endereco.Numero;
            oRegistro_0100.COMPL = objFilialEspecifica.Contabilista.Endereco.Complemento;
            oRegistro_0100.BAIRRO = objFilialEspecifica.Contabilista.Endereco.Bairro;
            oRegistro_0100.FONE = objFilialEspecifica.Contabilista.Fone;
            oRegistro_0100.FAX = objFilialEspecifica.Contabilista.FAX;
            oRegistro_0100.EMAIL = objFilialEspecifica.Contabilista.Email;
            oRegistro_0100.COD_MUN = objFilialEspecifica.Contabilista.Endereco.Cidade.Codigo_IBGE;

            // 0100 is a list under 0001, so appending is the only way it enters the file.
            objSped.Registro_0000.Registro_0001.Registros_0100.Add(oRegistro_0100);

            #endregion

            #region Registro 0110 - Regimes de Apuração da Contribuição Social e de Apropriação de Crédito

            OnMudanca_StatusEvent("Gerando Bloco 0110 - Regimes de Apuração da Contribuição Social e de Apropriação de Crédito", 0, 0);

            // The contribution regime fields are fixed: basic rate only, direct appropriation,
            // both contribution types and the accrual regime. These values are not derived from
            // the documents processed later.
            objSped.Registro_0000.Registro_0001.Registro_0110.COD_INC_TRIB = EVRANO.SPED.CONTRIBUICOES.Registro_0110.eCOD_INC_TRIB.Apenas_Alíquota_Básica;
            objSped.Registro_0000.Registro_0001.Registro_0110.IND_APRO_CRED = EVRANO.SPED.CONTRIBUICOES.Registro_0110.eIND_APRO_CRED.Método_de_Apropriação_Direta;
            objSped.Registro_0000.Registro_0001.Registro_0110.COD_TIPO_CONT = EVRANO.SPED.CONTRIBUICOES.Registro_0110.eCOD_TIPO_CONT.Ambos;
            objSped.Registro_0000.Registro_0001.Registro_0110.IND_REG_CUM = EVRANO.SPED.CONTRIBUICOES.Registro_0110.eIND_REG_CUM.Competência;

            #endregion

            #region Registro 0111 - Tabela de Receita Bruta Mensal Para Fins de Rateio de Créditos Comuns

            OnMudanca_StatusEvent("Gerando Bloco 0111 - Tabela de Receita Bruta Mensal Para Fins de Rateio de Créditos Comuns", 0, 0);

            // All gross revenue fields for credit apportionment are set to zero, so the total is
            // zero regardless of the documents gathered in the other blocks.
            objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_NT_MI = 0;
            objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_TRIB_MI = 0;
            objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_NCUM_EXP = 0;
            objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_CUM = 0;
            objSped.Registro_0000.Registro_0001.Registro_0111.REC_BRU_TOTAL = 0;

            #endregion

            #region Registro 0120- Identificação de EFD-Contribuições Sem Dados a Escriturar

            OnMudanca_StatusEvent("Gerando Bloco 0120 - Identificação de EFD-Contribuições Sem Dados a Escriturar", 0, 0);

            // The reference month is taken from dData_Inicio. The complementary text is a fixed
            // value.
            objSped.Registro_0000.Registro_0001.Registro_0120.MES_REFER = dData_Inicio.ToString("MMyyyy");
            objSped.Registro_0000.Registro_0001.Registro_0120.INF_COMP = "MANUAL";

            #endregion

            #region Registro 0140 - Tabela de Cadastro de Estabelecimentos

            OnMudanca_StatusEvent("Gerando Bloco 0140 - Tabela de Cadastro de Estabelecimentos", 0, 0);

            EVRANO.SPED.CONTRIBUICOES.Registro_0140 oRegistro_0140 = new EVRANO.SPED.CONTRIBUICOES.Registro_0140();
            // The establishment code is the constant "1", and exactly one 0140 is added per call,
            // so a run always describes a single establishment: the selected branch.
            oRegistro_0140.COD_EST = "1";
            oRegistro_0140.NOME = objFilialEspecifica.Razao_Social;
            oRegistro_0140.CNPJ = objFilialEspecifica.CNPJ;
            // The state comes from the address's own UF field here, unlike the 0000 record, which
            // reads it through the city.
            oRegistro_0140.UF = objFilialEspecifica.Endereco.UF;
            oRegistro_0140.IE = objFilialEspecifica.IE;
            oRegistro_0140.COD_MUN = objFilialEspecifica.Endereco.Cidade.Codigo_IBGE;
            oRegistro_0140.IM = objFilialEspecifica.IM;
            oRegistro_0140.SUFRAMA = string.Empty;

            // The establishment is registered before any document block runs, matching the order
            // in which Montar_SPED calls the builders.
            objSped.Registro_0000.Registro_0001.Registros_0140.Add(oRegistro_0140);

            #endregion
        }

        private static void MontaSped_Bloco_9(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder oSQL = new StringBuilder();
            DataSet oDataSet;
        }

        private static void MontaSped_Bloco_1(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder oSQL = new StringBuilder();
            DataSet oDataSet;
        }

        /// <summary>
        /// Builds block A from own-issue service documents. It selects Fiscal_Document_Out rows for
        /// the branch and period, loads each as a clsNota_Fiscal_Propria, and then, for each note,
        /// registers its participant, builds an A100 with one A170 per item, and feeds the 0200,
        /// 0190 and 0400 tables. Only the ISS and withholding values come straight from the query
        /// row; everything else comes from the loaded note.
        /// </summary>
        private static void MontaSped_Bloco_A_Proprias(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet oDataSet;
            StringBuilder oSQL = new StringBuilder();

            string sCod_Participante = string.Empty;
            int iProcesso = 0;
            // Counter used to build complementary-information codes in the form "NP" plus the
            // number, starting at "NP1".
            int iSequenciaInfoComplementar = 1;

            #region "Bloco A - Notas de Proprias"

            OnMudanca_StatusEvent("Gerando Bloco A - Notas de Proprias", 0, 0);

            #region "Selecionar Totalizadores das Notas"

            oSQL = new StringBuilder();
            // Selects only the key, the withheld PIS, COFINS, CSLL, IRRF and social security
            // values, and a computed ISS total. The other A100 values are read later from the
            // loaded note.
            oSQL.Append("SELECT fiou_pkey,");
            oSQL.Append("fiou_pis_valor_retido_fonte, fiou_cofins_valor_retido_fonte, fiou_csll_valor_retido_fonte, fiou_irrf_valor_retido_fonte_bc,");
            oSQL.Append("fiou_irrf_valor_retido_fonte, fiou_prev_valor_retido_fonte_bc, fiou_prev_valor_retido_fonte,");
            // ISS per document is the sum over its items of rate × quantity × unit price / 100.
            // For example, an item at rate 5 with quantity 2 and price 50 contributes 5 × 100 /
            // 100 = 5. ISNULL turns a document with no items into 0, so Valor_ISS is never null
            // when converted.
            oSQL.Append("ISNULL((SELECT SUM((fiot_tax3_rate * (fiot_qty * fiot_unit_pric)) / 100.0) FROM Fiscal_Document_Out_Item WHERE fiot_fiou_fkey = fiou_pkey), 0) AS Valor_ISS ");
            oSQL.Append("FROM Fiscal_Document_Out ");
            oSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            oSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            // The range covers the first day from 00:00:00 through the last day up to 23:59:59, so
            // documents dated anywhere on the final day are included. Dates are compared on
            // fiou_date.
            oSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // The sales-only option keeps rows whose movement type has the sale flag or the return
            // flag set.
            if(bApenas_Vendas == true)
            {
                oSQL.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
            }
            // Restricts this block to the series model '2'; the own-issue block C query uses a
            // different list.
            oSQL.Append("    AND seri_modelo IN ('2')");
            oSQL.AppendFormat("    AND fiou_site = '{0}'", objFilialEspecifica.ID);
            // The movement type is narrowed only when exactly one of the two flags is true. With
            // both true, or both false, no type condition is added, so entries and exits are both
            // selected.
            if(bGerar_Entradas == true & bGerar_Saidas == false)
            {
                oSQL.Append("    AND moty_tipo = 'E'");
            }
            else if(bGerar_Entradas == false & bGerar_Saidas == true)
            {
                oSQL.Append("    AND moty_tipo = 'S'");
            }
            // Only documents whose status column equals '4' and that already carry a document
            // number are taken.
            oSQL.Append("    AND fiou_stat = '4' ");
            oSQL.Append("    AND NOT fiou_docu_numb IS NULL");

            // The whole result is loaded into memory before the loop starts, and only the first
            // table is read.
            oDataSet = objConexao.Carregar_DataSet(oSQL.ToString());
            // Reset so the progress count starts over. The counter is incremented inside the event
            // call itself, so the first row reports 1 of N and the last reports N of N.
            iProcesso = 0;

            #endregion

            foreach (DataRow oRow in oDataSet.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (A100, 0150, A170, 0200)", iProcesso = iProcesso + 1, oDataSet.Tables[0].Rows.Count);

                #region "Nota Fiscal"

                // Each row triggers a full load of the note by its key, so the number of database
                // round trips grows with the number of documents selected.
                clsNota_Fiscal_Propria oNotaFiscal = new clsNota_Fiscal_Propria(null, objConexao);
                oNotaFiscal.Pkey = oRow["fiou_pkey"].ToString();
                oNotaFiscal.Carregar();

                #endregion

                #region "Registro 0150 - Tabela de Cadastro do Participante"

                // Participant code rules. With the flag off it is "F" or "C" plus the internal
                // code: supplier 123 becomes "F123". With the flag on it is Pegar_Numeros of the
                // CNPJ for a legal person, or of the CPF otherwise. The letter prefix keeps a
                // customer and a supplier with the same internal code apart. With the flag on, a
                // customer and a supplier with the same document number share one code.
                string sCOD_PART = null;
                string sCOD_CLI_FOR = null;

                // The recipient is treated as a supplier when Eh_Fornecedor is true; in every
                // other case it is read as a customer.
                if(oNotaFiscal.Destinatario.Eh_Fornecedor == true)
                {
                    if(bUsar_CNPJ_Cod_Participante == false)
                    {
                        sCOD_PART = "F" + oNotaFiscal.Destinatario.Fornecedor.Codigo;
                    }
                    else
                    {
                        if(oNotaFiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Fornecedor.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Fornecedor.CPF);
                        }
                    }
                    sCOD_CLI_FOR = "F";
                }
                else
                {
                    if(bUsar_CNPJ_Cod_Participante == false)
                    {
                        sCOD_PART = "C" + oNotaFiscal.Destinatario.Cliente.Codigo;
                    }
                    else
                    {
                        if (oNotaFiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Cliente.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Cliente.CPF);
                        }
                    }
                    sCOD_CLI_FOR = "C";
                }
                // A participant is written only the first time its code appears in the run. Later
                // notes with the same code reuse that record even if their address differs.
                if(objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_0150 oRegistro_0150 = new EVRANO.SPED.CONTRIBUICOES.Registro_0150();

                    // sCOD_CLI_FOR is always set to the single letter "C" or "F" above, so taking
                    // its first character only selects whether the name comes from the customer or
                    // the supplier.
                    if(EVRANO.Funcoes.Texto.Pegar_Esquerda(sCOD_CLI_FOR, 1) == "C")
                    {
                        oRegistro_0150.COD_PART = sCOD_PART;
                        oRegistro_0150.NOME = oNotaFiscal.Destinatario.Cliente.Razao_Social;
                    }
                    else if(EVRANO.Funcoes.Texto.Pegar_Esquerda(sCOD_CLI_FOR, 1) == "F")
                    {
                        oRegistro_0150.COD_PART = sCOD_PART;
                        oRegistro_0150.NOME = oNotaFiscal.Destinatario.Fornecedor.Razao_Social;
                    }
                    // Country, document numbers, IE, city and address come from the note's
                    // recipient object for both kinds, not from the customer or supplier record.
                    oRegistro_0150.COD_PAIS = oNotaFiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    oRegistro_0150.CNPJ = oNotaFiscal.Destinatario.CNPJ;
                    oRegistro_0150.CPF = oNotaFiscal.Destinatario.CPF;
                    oRegistro_0150.IE = oNotaFiscal.Destinatario.IE;
                    oRegistro_0150.COD_MUN = oNotaFiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                    oRegistro_0150.SUFRAMA = oNotaFiscal.Destinatario.SUFRAMA;
                    // The street is cut to its first 60 characters; number, complement and
                    // district are copied as they are.
                    oRegistro_0150.END_ = EVRANO.Funcoes.Texto.Pegar_Esquerda(oNotaFiscal.Destinatario.Endereco.Logradouro, 60);
                    oRegistro_0150.NUM = oNotaFiscal.Destinatario.Endereco.Numero;
                    oRegistro_0150.COMPL = oNotaFiscal.Destinatario.Endereco.Complemento;
                    oRegistro_0150.BAIRRO = oNotaFiscal.Destinatario.Endereco.Bairro;
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(oRegistro_0150);
                }

                #endregion

                #region "Registro A100 - DOCUMENTO - NOTA FISCAL DE SERVIÇO"

                EVRANO.SPED.CONTRIBUICOES.Registro_A100 oRegistro_A100 = new EVRANO.SPED.CONTRIBUICOES.Registro_A100();

                // Exit movements are declared as service provision; any other movement type falls
                // to acquisition.
                if(oNotaFiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida) oRegistro_A100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Saída_PrestaçãoDeServiço;
                else oRegistro_A100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada_AquisiçãoDeServiço;
                // Own-issue notes are marked as the company's own issue in this A100 block.
                oRegistro_A100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.Emissão_Própria;
                oRegistro_A100.COD_PART = sCOD_PART;
                // Only the printed and cancelled situations are mapped. For any other situation
                // this code leaves COD_SIT at whatever value the new Registro_A100 already holds.
                if(oNotaFiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa) oRegistro_A100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_regular;
                else if(oNotaFiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada) oRegistro_A100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_cancelado;
                oRegistro_A100.SER = oNotaFiscal.Serie_Fiscal.Serie;
                oRegistro_A100.SUB = "";
                // Converting through Int64 and back to text drops leading zeros. For example, a
                // number "000123" is written as "123".
                oRegistro_A100.NUM_DOC = Convert.ToInt64(oNotaFiscal.Numero).ToString();
                oRegistro_A100.CHV_NFSE = oNotaFiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                oRegistro_A100.DT_DOC = oNotaFiscal.Data_Emissao;
                // A departure date equal to DateTime.MinValue means it was never filled, so the
                // service date falls back to the issue date.
                if(oNotaFiscal.Data_Saida != DateTime.MinValue) oRegistro_A100.DT_EXE_SERV = oNotaFiscal.Data_Saida;
                else oRegistro_A100.DT_EXE_SERV = oNotaFiscal.Data_Emissao;
                oRegistro_A100.VL_DOC = oNotaFiscal.Total_Nota;
                oRegistro_A100.IND_PGTO = oNotaFiscal.Pegar_Indicador_Forma_Pagamento();
                oRegistro_A100.VL_DESC = oNotaFiscal.Total_Desconto;
                // Both the PIS and COFINS bases are the note's grand total, while the tax values
                // themselves come from the note's computed PIS and COFINS.
                oRegistro_A100.VL_BC_PIS = oNotaFiscal.Total_Nota;
                oRegistro_A100.VL_PIS = oNotaFiscal.PIS_Valor;
                oRegistro_A100.VL_BC_COFINS = oNotaFiscal.Total_Nota;
                oRegistro_A100.VL_COFINS = oNotaFiscal.COFINS_Valor;
                // Withheld PIS and COFINS and the ISS come from the query row, not from the loaded
                // note. Valor_ISS is guarded by ISNULL; the withheld columns are converted as they
                // are read.
                oRegistro_A100.VL_PIS_RET = Convert.ToDouble(oRow["fiou_pis_valor_retido_fonte"]);
                oRegistro_A100.VL_COFINS_RET = Convert.ToDouble(oRow["fiou_cofins_valor_retido_fonte"]);
                oRegistro_A100.VL_ISS = Convert.ToDouble(oRow["Valor_ISS"]);

                #endregion

                #region "Registro A170 - COMPLEMENTAÇÃO DA NF-E"

                // One A170 per item of the loaded note, in the order the note's Itens collection
                // returns them.
                foreach (clsNota_Fiscal_Propria_Item oItem in oNotaFiscal.Itens)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_A170 oRegistro_A170 = new EVRANO.SPED.CONTRIBUICOES.Registro_A170();
                    // NUM_ITEM is a text field in A170, so the item sequence number is converted
                    // to a string.
                    oRegistro_A170.NUM_ITEM = oItem.Sequencia.ToString();
                    oRegistro_A170.COD_ITEM = oItem.Codigo;
                    oRegistro_A170.DESCR_COMPL = oItem.Descricao;
                    oRegistro_A170.VL_ITEM = oItem.Total_Produto_Servico;
                    oRegistro_A170.VL_DESC = oItem.Desconto_Rateado;

                    // Every item is declared as internal-market credit origin, whatever the
                    // participant's country.
                    oRegistro_A170.IND_ORIG_CRED = EVRANO.SPED.Util.eIND_ORIG_CRED.Mercado_interno;
                    oRegistro_A170.CST_PIS = oItem.CST_PIS.ID;
                    oRegistro_A170.VL_BC_PIS = oItem.PIS_BC_Valor;
                    oRegistro_A170.ALIQ_PIS = oItem.PIS_Aliquota;
                    oRegistro_A170.VL_PIS = oItem.PIS_Valor;
                    oRegistro_A170.CST_COFINS = oItem.CST_COFINS.ID;
                    oRegistro_A170.VL_BC_COFINS = oItem.COFINS_BC_Valor;
                    oRegistro_A170.ALIQ_COFINS = oItem.COFINS_Aliquota;
                    oRegistro_A170.VL_COFINS = oItem.COFINS_Valor;
                    // The ledger account is taken from the item's CFOP record, and the cost center
                    // is left empty.
                    oRegistro_A170.COD_CTA = oItem.CFOPP.Codigo_Conta_Contabil;
                    oRegistro_A170.COD_CCUS = "";

                    #region "Registro 0200 - Tabela de Identificação do Item (Produtos e Serviços) - ITENS DE SERVIÇOS"

                    // The item table is shared across all blocks, so only the first document in
                    // the run that uses an item code writes its 0200.
                    if(objSped.Registro_0000.Registro_0001.Existe_Registro_0200(oItem.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0200 oRegistro_0200 = new EVRANO.SPED.CONTRIBUICOES.Registro_0200();
                        oRegistro_0200.COD_ITEM = oItem.Codigo;
                        oRegistro_0200.DESCR_ITEM = oItem.Descricao;
                        oRegistro_0200.COD_BARRA = oItem.Produto.Codigo_GTIN;
                        oRegistro_0200.COD_ANT_ITEM = string.Empty;
                        oRegistro_0200.UNID_INV = oItem.Produto.Unidade_Medida.ID;

                        oRegistro_0200.TIPO_ITEM = oItem.Produto.SPED_Tipo_Item.Tipo;
                        // An empty NCM is written as eight zeros. COD_GEN still takes the first
                        // two characters of the raw NCM, so for an empty NCM it stays empty.
                        if(oItem.Produto.NCM == "") oRegistro_0200.COD_NCM = "00000000";
                        else oRegistro_0200.COD_NCM = oItem.Produto.NCM;
                        oRegistro_0200.EX_IPI = string.Empty;
                        oRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(oItem.Produto.NCM, 2);
                        oRegistro_0200.COD_LST = string.Empty;
                        oRegistro_0200.ALIQ_ICMS = oItem.Produto.ICMS_Aliquota;

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(oRegistro_0200);

                        // Registro 0190 - Tabela de Identificação das Unidades de Medida

                        if(objSped.Registro_0000.Registro_0001.Existe_Registro_0190(oItem.Produto.Unidade_Medida.ID) == false)
                        {
                            // The unit is checked only when a new item is registered, and it is
                            // added at most once per unit ID. Units of items that were registered
                            // earlier were already handled then.
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.CONTRIBUICOES.Registro_0190(oItem.Produto.Unidade_Medida.ID, oItem.Produto.Unidade_Medida.Nome));
                        }
                    }

                    #endregion

                    #region "Registro 0400 - Tabela de Natureza da Operação/Prestação"

                    // Operation natures are keyed by the item's movement-type code; the first item
                    // that uses a code defines its description.
                    if(objSped.Registro_0000.Registro_0001.Existe_Registro_0400(oItem.Tipo_Movimento.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0400 oRegistro_0400 = new EVRANO.SPED.CONTRIBUICOES.Registro_0400();
                        oRegistro_0400.COD_NAT = oItem.Tipo_Movimento.Codigo;
                        oRegistro_0400.DESCR_NAT = oItem.Tipo_Movimento.Natureza_Operacao;
                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(oRegistro_0400);
                    }

                    #endregion

                    // The A170 is attached only after the shared tables have been updated for the
                    // item.
                    oRegistro_A100.Registros_A170.Add(oRegistro_A170);
                }

                #endregion
                // Complementary text is produced only when the note's series model ID is exactly
                // "55" and its observations are not empty.
                if(oNotaFiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if(oNotaFiscal.Observacoes != string.Empty)
                    {
                        #region "Registro 0450 - Tabela de Informação Complementar do Documento Fiscal"

                        // The code is "NP" followed by the counter, for example "NP1". The same
                        // code goes to both the 0450 table entry and the A110 that refers to it.
                        string Info_Complementar_Codigo = string.Format("NP{0}", iSequenciaInfoComplementar.ToString());

                        EVRANO.SPED.CONTRIBUICOES.Registro_0450 oRegistro_0450 = new EVRANO.SPED.CONTRIBUICOES.Registro_0450();
                        oRegistro_0450.COD_INF = Info_Complementar_Codigo;
                        // The observations are trimmed, then Remover_Caracter_Especial is applied,
                        // and the result is cut to 255 characters before storage.
                        oRegistro_0450.TXT = EVRANO.Funcoes.Texto.Pegar_Esquerda(EVRANO.Funcoes.Texto.Remover_Caracter_Especial(oNotaFiscal.Observacoes.Trim()), 255);

                        // Unlike the third-party builders, this 0450 is added without an
                        // Existe_Registro_0450 check.
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(oRegistro_0450);

                        #endregion

                        #region "Registro A110 - Informação Adicional do Documento Fiscal"

                        EVRANO.SPED.CONTRIBUICOES.Registro_A110 oRegistro_A110 = new EVRANO.SPED.CONTRIBUICOES.Registro_A110();
                        oRegistro_A110.COD_INF = Info_Complementar_Codigo;
                        // The A110 only links to the 0450 by code; the text itself lives in the
                        // 0450, so TXT_COMPL stays empty.
                        oRegistro_A110.TXT_COMPL = string.Empty;
                        oRegistro_A100.Registros_A110.Add(oRegistro_A110);
                        #endregion
                    }
                }
                // The A100 is appended to A001 only after its A170 and A110 children are complete.
                objSped.Registro_0000.Registro_A001.Registros_A100.Add(oRegistro_A100);
            }

            // The DataSet is released once all rows are processed; the loaded note objects are not
            // kept beyond each iteration.
            oDataSet.Dispose();
            oDataSet = null;

            #endregion
        }

        /// <summary>
        /// Builds block C from own-issue NF-e and NFC-e model documents, with the same selection
        /// rules as the own-issue block A but for series models '55' and '65'. For each note it
        /// registers the participant, builds a C100 whose VL_MERC is summed from its C170 items,
        /// feeds the 0200, 0190 and 0400 tables and optionally 0450 and C110. It also adds the
        /// note's ICMS and IPI to the debit or credit totals owned by the caller.
        /// </summary>
        private static void MontaSped_Bloco_C_Proprias(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerarEntradas, bool bGerarSaidas, bool bApenasVendas, ref double dDebitos_ICMS, ref double dCreditos_ICMS, ref double dDebitos_IPI, ref double dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet oDataSet;
            StringBuilder oSQL = new StringBuilder();

            int iProcesso = 0;
            // Complementary-information counter. Here it advances after every 0450 written, so
            // successive notes get NP1, NP2 and so on within this method.
            int iSequenciaInfoComplementar = 1;

            #region "Bloco C - Notas Próprias"

            OnMudanca_StatusEvent("Gerando Bloco C - Notas Próprias", 0, 0);

            #region "Selecionar Notas"

            oSQL = new StringBuilder();
            // Only the key is selected here; every value written below comes from the
            // clsNota_Fiscal_Propria loaded per row.
            oSQL.Append("SELECT fiou_pkey ");
            oSQL.Append("FROM Fiscal_Document_Out ");
            oSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            oSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            // Same whole-day range as block A: the start day from midnight through the final day
            // at 23:59:59, compared on fiou_date.
            oSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            if (bApenasVendas == true)
            {
                oSQL.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
            }
            // Restricts this block to series models '55' and '65', the two models named in this
            // block's C100 heading.
            oSQL.Append("    AND seri_modelo IN ('55', '65')");
            oSQL.AppendFormat("    AND fiou_site = '{0}'", objFilialEspecifica.ID);
            // As in block A, a type filter is added only when exactly one of the entry or exit
            // flags is true.
            if (bGerarEntradas == true & bGerarSaidas == false)
            {
                oSQL.Append("    AND moty_tipo = 'E'");
            }
            else if (bGerarEntradas == false & bGerarSaidas == true)
            {
                oSQL.Append("    AND moty_tipo = 'S'");
            }
            oSQL.Append("    AND fiou_stat = '4' ");
            oSQL.Append("    AND NOT fiou_docu_numb IS NULL");

            oDataSet = objConexao.Carregar_DataSet(oSQL.ToString());
            iProcesso = 0;

            #endregion

            foreach (DataRow oRow in oDataSet.Tables[0].Rows)
            {
                // Progress is reported before the note is loaded, so the count shows the document
                // being worked on, not the ones already finished.
                OnMudanca_StatusEvent("Gerando Bloco C100 e Derivados - Notas Próprias", iProcesso = iProcesso + 1, oDataSet.Tables[0].Rows.Count);

                #region "Nota Fiscal"

                clsNota_Fiscal_Propria oNotaFiscal = new clsNota_Fiscal_Propria(null, objConexao);
                oNotaFiscal.Pkey = oRow["fiou_pkey"].ToString();
                oNotaFiscal.Carregar();

                #endregion

                #region "Registro 0150 - Tabela de Cadastro do Participante"

                // Participant code and 0150 are built with the same rules as in the own-issue
                // block A, so a recipient already registered there is reused here and not
                // rewritten.
                string sCOD_PART = null;
                string sCOD_CLI_FOR = null;
                if(oNotaFiscal.Destinatario.Eh_Fornecedor == true)
                {
                    if(bUsar_CNPJ_Cod_Participante == false)
                    {
                        sCOD_PART = "F" + oNotaFiscal.Destinatario.Fornecedor.Codigo;
                    }
                    else
                    {
                        if(oNotaFiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Fornecedor.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Fornecedor.CPF);
                        }
                    }
                    sCOD_CLI_FOR = "F";
                }
                else
                {
                    if(bUsar_CNPJ_Cod_Participante == false)
                    {
                        sCOD_PART = "C" + oNotaFiscal.Destinatario.Cliente.Codigo;
                    }
                    else
                    {
                        if (oNotaFiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Cliente.CNPJ);
                        }
                        else
                        {
                            sCOD_PART = EVRANO.Funcoes.Texto.Pegar_Numeros(oNotaFiscal.Destinatario.Cliente.CPF);
                        }
                    }
                    sCOD_CLI_FOR = "C";
                }
                // The first note in the run that uses a participant code defines its 0150; later
                // notes only refer to it through COD_PART.
                if(objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART) == false)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_0150 oRegistro_0150 = new EVRANO.SPED.CONTRIBUICOES.Registro_0150();

                    if(EVRANO.Funcoes.Texto.Pegar_Esquerda(sCOD_CLI_FOR, 1) == "C")
                    {
                        oRegistro_0150.COD_PART = sCOD_PART;
                        oRegistro_0150.NOME = oNotaFiscal.Destinatario.Cliente.Razao_Social;
                    }
                    else if(EVRANO.Funcoes.Texto.Pegar_Esquerda(sCOD_CLI_FOR, 1) == "F")
                    {
                        oRegistro_0150.COD_PART = sCOD_PART;
                        oRegistro_0150.NOME = oNotaFiscal.Destinatario.Fornecedor.Razao_Social;
                    }
                    oRegistro_0150.COD_PAIS = oNotaFiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    oRegistro_0150.CNPJ = oNotaFiscal.Destinatario.CNPJ;
                    oRegistro_0150.CPF = oNotaFiscal.Destinatario.CPF;
                    oRegistro_0150.IE = oNotaFiscal.Destinatario.IE;
                    oRegistro_0150.COD_MUN = oNotaFiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                    oRegistro_0150.SUFRAMA = oNotaFiscal.Destinatario.SUFRAMA;
                    oRegistro_0150.END_ = EVRANO.Funcoes.Texto.Pegar_Esquerda(oNotaFiscal.Destinatario.Endereco.Logradouro, 60);
                    oRegistro_0150.NUM = oNotaFiscal.Destinatario.Endereco.Numero;
                    oRegistro_0150.COMPL = oNotaFiscal.Destinatario.Endereco.Complemento;
                    oRegistro_0150.BAIRRO = oNotaFiscal.Destinatario.Endereco.Bairro;
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(oRegistro_0150);
                }

#endregion

                #region "Registro C100 - NOTA FISCAL (CÓDIGO 01), NOTA FISCAL AVULSA (CÓDIGO 1B), NOTA FISCAL DE PRODUTOR (CÓDIGO 04), NOTA FISCAL ELETRÔNICA (CÓDIGO 55) E NOTA FISCAL ELETRÔNICA PARA CONSUMIDOR FINAL (CÓDIGO 65)"

                EVRANO.SPED.CONTRIBUICOES.Registro_C100 oRegistro_C100 = new EVRANO.SPED.CONTRIBUICOES.Registro_C100();
                if (oNotaFiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    // Exit movements are marked as outputs and every other movement as an input,
                    // the same mapping used for A100.
                    oRegistro_C100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Saída_PrestaçãoDeServiço;
                }
                else
                {
                    oRegistro_C100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada_AquisiçãoDeServiço;
                }
                oRegistro_C100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.Emissão_Própria;
                oRegistro_C100.COD_PART = sCOD_PART;
                // The model ID goes through Preencher_Zeros with width 2, so a two-digit model
                // such as "55" is written unchanged.
                oRegistro_C100.COD_MOD = EVRANO.Funcoes.Texto.Preencher_Zeros(oNotaFiscal.Serie_Fiscal.Modelo.ID, 2);
                // Printed notes are regular and cancelled notes are cancelled; any other situation
                // is also reported as regular, so COD_SIT is always set here.
                if (oNotaFiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
                {
                    oRegistro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_regular;
                }
                else if (oNotaFiscal.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
                {
                    oRegistro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_cancelado;
                }
                else
                {
                    oRegistro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_regular;
                }
                oRegistro_C100.SER = oNotaFiscal.Serie_Fiscal.Serie;
                // NUM_DOC is numeric in C100, so the note number is converted with Convert.ToInt32
                // and not kept as text.
                oRegistro_C100.NUM_DOC = Convert.ToInt32(oNotaFiscal.Numero);
                oRegistro_C100.CHV_NFE = oNotaFiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                oRegistro_C100.DT_DOC = oNotaFiscal.Data_Emissao;
                // A departure date of DateTime.MinValue counts as not filled, and the issue date
                // is used instead.
                if (oNotaFiscal.Data_Saida != DateTime.MinValue) oRegistro_C100.DT_E_S = oNotaFiscal.Data_Saida;
                else oRegistro_C100.DT_E_S = oNotaFiscal.Data_Emissao;
                oRegistro_C100.VL_DOC = oNotaFiscal.Total_Nota;
                oRegistro_C100.IND_PGTO = oNotaFiscal.Pegar_Indicador_Forma_Pagamento();

                oRegistro_C100.VL_DESC = oNotaFiscal.Total_Desconto;
                // No untaxed rebate is ever reported for own notes.
                oRegistro_C100.VL_ABAT_NT = 0;
                // VL_MERC starts at zero. The item loop below then adds each item's value to it.
                oRegistro_C100.VL_MERC = 0;

                // Maps the note's freight type onto the ledger indicator. Any value other than the
                // four listed, including one added later to the enum, falls back to no freight
                // charge.
                if (oNotaFiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    oRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.PorContaDoEmitente;
                }
                else if (oNotaFiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    oRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.PorContaDoDestinatario;
                }
                else if (oNotaFiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    oRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.DeTerceiros;
                }
                else if (oNotaFiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    oRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.SemCobrancaFrete;
                }
                else
                {
                    oRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.SemCobrancaFrete;
                }

                // Freight, insurance, other charges and the ICMS base and value are copied from
                // the loaded note's totals.
                oRegistro_C100.VL_FRT = oNotaFiscal.Total_Frete;
                oRegistro_C100.VL_SEG = oNotaFiscal.Total_Seguro;
                oRegistro_C100.VL_OUT_DA = oNotaFiscal.Total_Despesas_Acessorias;
                oRegistro_C100.VL_BC_ICMS = oNotaFiscal.ICMS_Valor_Base;
                oRegistro_C100.VL_ICMS = oNotaFiscal.ICMS_Valor;

                // Exit notes add their ICMS and IPI to the debit totals, and all other notes to
                // the credits. For example, an exit note with ICMS 18 and IPI 5 adds 18 to
                // dDebitos_ICMS and 5 to dDebitos_IPI.
                if (oNotaFiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    dDebitos_ICMS = dDebitos_ICMS + oNotaFiscal.ICMS_Valor;
                    dDebitos_IPI = dDebitos_IPI + oNotaFiscal.IPI_Valor;
                }
                else
                {
                    dCreditos_ICMS = dCreditos_ICMS + oNotaFiscal.ICMS_Valor;
                    dCreditos_IPI = dCreditos_IPI + oNotaFiscal.IPI_Valor;
                }

                // The ICMS-ST base and value come from the note; PIS and COFINS under substitution
                // are always zero here.
                oRegistro_C100.VL_BC_ICMS_ST = oNotaFiscal.ICMS_ST_Valor_Base;
                oRegistro_C100.VL_ICMS_ST = oNotaFiscal.ICMS_ST_Valor;
                oRegistro_C100.VL_IPI = oNotaFiscal.IPI_Valor;
                oRegistro_C100.VL_PIS = oNotaFiscal.PIS_Valor;
                oRegistro_C100.VL_COFINS = oNotaFiscal.COFINS_Valor;
                oRegistro_C100.VL_PIS_ST = 0;
                oRegistro_C100.VL_COFINS_ST = 0;

                #endregion

                #region "Registro C170 - ITENS DO DOCUMENTO (CÓDIGOS 01, 1B, 04 E 55)"

                bool bTab_Primeira_Vez = true;

                foreach (clsNota_Fiscal_Propria_Item oItem in oNotaFiscal.Itens)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_C170 oRegistro_C170 = new EVRANO.SPED.CONTRIBUICOES.Registro_C170();
                    // One C170 per note item. Quantity and unit are taken from the item itself,
                    // not from the product's inventory unit used in 0200.
                    oRegistro_C170.NUM_ITEM = oItem.Sequencia;
                    oRegistro_C170.COD_ITEM = oItem.Codigo;
                    oRegistro_C170.DESCR_COMPL = oItem.Descricao;
                    oRegistro_C170.QTD = oItem.Quantidade;
                    oRegistro_C170.UNID = oItem.Unidade_Medida.ID;
                    oRegistro_C170.VL_ITEM = oItem.Total_Produto_Servico;

                    // Adds each item's total to the note's VL_MERC. For example, items of 100 and
                    // 200 give 300.
                    oRegistro_C100.VL_MERC = oRegistro_C100.VL_MERC + oRegistro_C170.VL_ITEM;

                    oRegistro_C170.VL_DESC = oItem.Desconto_Rateado;
                    // IND_MOV follows the item's stock-movement flag: Sim when stock moved, Não
                    // otherwise.
                    if (oItem.Movimentou_Estoque) oRegistro_C170.IND_MOV = EVRANO.SPED.CONTRIBUICOES.Registro_C170.eIND_MOV.Sim;
                    else oRegistro_C170.IND_MOV = EVRANO.SPED.CONTRIBUICOES.Registro_C170.eIND_MOV.Não;
                    // The ICMS CST is the origin ID followed by the tax situation ID. For example,
                    // origin "0" and situation "00" give "000". Both objects must be present,
                    // since neither is checked for null here.
                    oRegistro_C170.CST_ICMS = oItem.CST_ICMS_Origem.ID + oItem.CST_ICMS.ID;

                    // The CFOP and the operation nature code come from the item, so one note can
                    // refer to several 0400 entries.
                    oRegistro_C170.CFOP = oItem.CFOPP.ID;
                    oRegistro_C170.COD_NAT = oItem.Tipo_Movimento.Codigo;
                    oRegistro_C170.VL_BC_ICMS = oItem.ICMS_BC_Valor;
                    oRegistro_C170.ALIQ_ICMS = oItem.ICMS_Aliquota;
                    oRegistro_C170.VL_ICMS = oItem.ICMS_Valor;
                    oRegistro_C170.VL_BC_ICMS_ST = oItem.ICMS_ST_BC_Valor;
                    oRegistro_C170.ALIQ_ST = oItem.ICMS_ST_Aliquota;
                    oRegistro_C170.VL_ICMS_ST = oItem.ICMS_ST_Valor;
                    // The assessment period indicator is fixed to monthly for every item.
                    oRegistro_C170.IND_APUR = EVRANO.SPED.Util.eIND_APUR.Mensal;
                    // An item without an IPI CST object is written with the fixed code "01"; the
                    // framing code is always empty.
                    if(oItem.CST_IPI != null) oRegistro_C170.CST_IPI = oItem.CST_IPI.ID;
                    else oRegistro_C170.CST_IPI = "01";
                    oRegistro_C170.COD_ENQ = "";
                    oRegistro_C170.VL_BC_IPI = oItem.IPI_BC_Valor;
                    oRegistro_C170.ALIQ_IPI = oItem.IPI_Aliquota;
                    oRegistro_C170.VL_IPI = oItem.IPI_Valor;
                    oRegistro_C170.CST_PIS = oItem.CST_PIS.ID;
                    oRegistro_C170.VL_BC_PIS = oItem.PIS_BC_Valor;
                    oRegistro_C170.ALIQ_PIS = oItem.PIS_Aliquota;
                    // Quantity-based PIS and COFINS bases and rates are zero, so only the
                    // value-based fields carry amounts.
                    oRegistro_C170.QUANT_BC_PIS = 0;
                    oRegistro_C170.ALIQ_PIS_QUANT = 0;
                    oRegistro_C170.VL_PIS = oItem.PIS_Valor;
                    oRegistro_C170.CST_COFINS = oItem.CST_COFINS.ID;
                    oRegistro_C170.VL_BC_COFINS = oItem.COFINS_BC_Valor;
                    oRegistro_C170.ALIQ_COFINS = oItem.COFINS_Aliquota;
                    oRegistro_C170.QUANT_BC_COFINS = 0;
                    oRegistro_C170.ALIQ_COFINS_QUANT = 0;
                    oRegistro_C170.VL_COFINS = oItem.COFINS_Valor;
                    // The ledger account comes from the item's CFOP record, the same source block
                    // A uses.
                    oRegistro_C170.COD_CTA = oItem.CFOPP.Codigo_Conta_Contabil;

                    #region "Registro 0200 - Tabela de Identificação do Item (Produtos e Serviços)"

                    // First use of an item code in the run writes its 0200; later notes reuse it.
                    if(objSped.Registro_0000.Registro_0001.Existe_Registro_0200(oItem.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0200 oRegistro_0200 = new EVRANO.SPED.CONTRIBUICOES.Registro_0200();
                        oRegistro_0200.COD_ITEM = oItem.Codigo;
                        oRegistro_0200.DESCR_ITEM = oItem.Descricao;
                        oRegistro_0200.COD_BARRA = oItem.Produto.Codigo_GTIN;
                        oRegistro_0200.COD_ANT_ITEM = string.Empty;
                        oRegistro_0200.UNID_INV = oItem.Produto.Unidade_Medida.ID;
                        oRegistro_0200.TIPO_ITEM = oItem.Produto.SPED_Tipo_Item.Tipo;

                        // This builder copies the NCM as it is, without the eight-zero fallback
                        // the other builders apply to an empty NCM. COD_GEN is the first two
                        // characters of that same value.
                        oRegistro_0200.COD_NCM = oItem.Produto.NCM;

                        oRegistro_0200.EX_IPI = string.Empty;
                        oRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(oItem.Produto.NCM, 2);
                        oRegistro_0200.COD_LST = string.Empty;
                        oRegistro_0200.ALIQ_ICMS = oItem.Produto.ICMS_Aliquota;

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(oRegistro_0200);

                        // Registro 0190 - Tabela de Identificação das Unidades de Medida

                        if(objSped.Registro_0000.Registro_0001.Existe_Registro_0190(oItem.Produto.Unidade_Medida.ID) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.CONTRIBUICOES.Registro_0190(oItem.Produto.Unidade_Medida.ID, oItem.Produto.Unidade_Medida.Nome));
                        }
                    }

                    #endregion

                    #region "Registro 0400 - Tabela de Natureza da Operação/Prestação"

                    // Natures are deduplicated by movement-type code across every block in the
                    // run.
                    if(objSped.Registro_0000.Registro_0001.Existe_Registro_0400(oItem.Tipo_Movimento.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0400 oRegistro_0400 = new EVRANO.SPED.CONTRIBUICOES.Registro_0400();
                        oRegistro_0400.COD_NAT = oItem.Tipo_Movimento.Codigo;
                        oRegistro_0400.DESCR_NAT = oItem.Tipo_Movimento.Natureza_Operacao;
                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(oRegistro_0400);
                    }

                    #endregion

                    // The item is attached after the shared tables are updated. VL_MERC has
                    // already been increased by this item's value above.
                    oRegistro_C100.Registros_C170.Add(oRegistro_C170);
                }

                #endregion

                #region "Registro C110 - INFORMAÇÃO COMPLEMENTAR DA NOTA FISCAL (CÓDIGO 01, 1B E 55)"

                bool bGerar_Registro_C110 = false;
                // Complementary information is written only when the series model ID is "55" and
                // the observations are not empty. Notes of model "65" never get C110 here.
                if(oNotaFiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (oNotaFiscal.Observacoes != string.Empty)
                    {
                        #region "Registro 0450 - Tabela de Informação Complementar do Documento Fiscal"

                        // The code uses the current counter value, so the first qualifying note
                        // gets "NP1" and the next one "NP2".
                        string Info_Complementar_Codigo = string.Format("NP{0}", iSequenciaInfoComplementar.ToString());

                        EVRANO.SPED.CONTRIBUICOES.Registro_0450 oRegistro_0450 = new EVRANO.SPED.CONTRIBUICOES.Registro_0450();
                        oRegistro_0450.COD_INF = Info_Complementar_Codigo;
                        // The text is trimmed, then Remover_Caracter_Especial is applied, and the
                        // result is limited to 255 characters.
                        oRegistro_0450.TXT = EVRANO.Funcoes.Texto.Pegar_Esquerda(EVRANO.Funcoes.Texto.Remover_Caracter_Especial(oNotaFiscal.Observacoes.Trim()), 255);

                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(oRegistro_0450);

                        #endregion

                        // Advanced only after a 0450 has been written, so counter values are not
                        // skipped by notes without observations.
                        iSequenciaInfoComplementar++;

                        #region "Registro C110 - Informação Complementar do Documento Fiscal"

                        EVRANO.SPED.CONTRIBUICOES.Registro_C110 oRegistro_C110 = new EVRANO.SPED.CONTRIBUICOES.Registro_C110();
                        // The C110 carries only the code linking it to the 0450; its own
                        // complementary text stays empty.
                        oRegistro_C110.COD_INF = Info_Complementar_Codigo;
                        oRegistro_C110.TXT_COMPL = string.Empty;
                        oRegistro_C100.Registros_C110.Add(oRegistro_C110);

                        bGerar_Registro_C110 = true;

                        #endregion
                    }
                }

                #endregion

                // The C100 is appended to C001 only after its items, VL_MERC sum and C110 entries
                // are complete.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(oRegistro_C100);
            }
                #endregion
        }

        /// <summary>
        /// Builds block D from third-party documents. It adds one D010 for the branch CNPJ, selects
        /// Fiscal_Document_In rows by entry date, model key and branch, registers each participant
        /// from the customer or supplier record, and adds one D100 per row built mostly from the
        /// query columns. The loaded note is used only for its complementary information.
        /// </summary>
        private static void MontaSped_Bloco_D_Terceiros(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet oDataSet;
            StringBuilder oSQL = new StringBuilder();

            string sCod_Participante = string.Empty;
            int iProcesso = 0;

            #region "Bloco D - Notas de Terceiros"

            OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros", 0, 0);

            #region "Registro D010 - Nota Transporte"

            // One D010 per call, carrying the branch CNPJ. The D100 records below are appended to
            // D001 directly, not under this D010.
            EVRANO.SPED.CONTRIBUICOES.Registro_D010 oRegistro_D010 = new EVRANO.SPED.CONTRIBUICOES.Registro_D010();

            oRegistro_D010.CNPJ = objFilialEspecifica.CNPJ;

            objSped.Registro_0000.Registro_D001.Registros_D010.Add(oRegistro_D010);

            #endregion

            #region "ENTRADAS"
            #region "Selecionar Notas"

            oSQL = new StringBuilder();
            // Cust_Pkey is wrapped in ISNULL so a document without a customer yields an empty
            // string, which the loop uses to choose the supplier path. The item subqueries sum
            // credit values per document, and ISNULL makes a document with no items report 0.
            oSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            oSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            oSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            oSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi,fiin_tax3_valu, fiin_tax4_basi, ");
            oSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            oSQL.Append("FROM Fiscal_Document_In ");
            oSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            // The inner join keeps only documents with a matching supplier; the customer join is
            // optional, so cust_code and cust_docu_01 may be null.
            oSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            oSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // Third-party documents are filtered by their entry date fiin_in___date, not by their
            // issue date, over the same whole-day range as the other builders.
            oSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only documents whose model key is in this list are treated as block D documents; the
            // other keys go to blocks A and C.
            oSQL.Append("    AND fiin_fimo_fkey IN ('7','8','8B','9','10','11','26','27','57','63','67')");
            oSQL.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            oDataSet = objConexao.Carregar_DataSet(oSQL.ToString());
            iProcesso = 0;

            #endregion

            foreach (DataRow oRow in oDataSet.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (C100, 0150, A170, 0200)", iProcesso = iProcesso + 1, oDataSet.Tables[0].Rows.Count);

                #region "Registro 0150 - Tabela de Cadastro do Participante"

                string Cod_Participante = string.Empty;
                string Cod_CliFor = string.Empty;

                // A blank customer key means the document belongs to a supplier. With the flag off
                // the code is "F" plus dist_code, for example "F77"; with the flag on it is
                // Pegar_Numeros of dist_docu_01.
                if (oRow["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("F{0}", oRow["dist_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["dist_docu_01"].ToString());
                    }

                    Cod_CliFor = "F";
                }
                else
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("C{0}", oRow["cust_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["cust_docu_01"].ToString());
                    }

                    Cod_CliFor = "C";
                }

                // When the code is new, the full customer or supplier record is loaded by its key.
                // If Carregar returns false, the 0150 is still added, with its fields left unset.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(Cod_Participante) == false)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_0150 oRegistro_0150 = new EVRANO.SPED.CONTRIBUICOES.Registro_0150();
                    if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "C")
                    {
                        clsCliente oCliente = new clsCliente(null, objConexao);
                        oCliente.ID = oRow["Cust_Pkey"].ToString();
                        if (oCliente.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oCliente.Razao_Social;

                            // A missing city or a missing country yields empty country and city
                            // codes; the remaining fields are copied without null checks.
                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (oCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oCliente.CNPJ;
                            oRegistro_0150.CPF = oCliente.CPF;
                            oRegistro_0150.IE = oCliente.IE;

                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                oRegistro_0150.COD_MUN = oCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                oRegistro_0150.COD_MUN = string.Empty;
                            }

                            oRegistro_0150.SUFRAMA = oCliente.SUFRAMA;
                            oRegistro_0150.END_ = oCliente.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oCliente.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oCliente.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "F")
                    {
                        clsFornecedor oFornecedor = new clsFornecedor(null, objConexao);
                        oFornecedor.ID = oRow["Dist_Pkey"].ToString();
                        if (oFornecedor.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oFornecedor.Razao_Social;

                            if (oFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (oFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oFornecedor.CNPJ;
                            oRegistro_0150.CPF = oFornecedor.CPF;
                            oRegistro_0150.IE = oFornecedor.IE;

                            // Any exception while reading the supplier's city code is swallowed,
                            // and COD_MUN stays unset for that participant.
                            try
                            {
                                oRegistro_0150.COD_MUN = oFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            catch (Exception)
                            {
                            }

                            oRegistro_0150.SUFRAMA = oFornecedor.SUFRAMA;
                            oRegistro_0150.END_ = oFornecedor.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oFornecedor.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oFornecedor.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(oRegistro_0150);
                }

                #endregion

                #region "Nota Fiscal"

                // The note is loaded only for its complementary information; the D100 values come
                // from the query row.
                clsNota_Fiscal_Terceiros oNotaFiscal = new clsNota_Fiscal_Terceiros(null, objConexao);
                oNotaFiscal.Pkey = oRow["fiin_pkey"].ToString();
                oNotaFiscal.Carregar();

                #endregion

                #region "Registro D100 - NOTA FISCAL DE SERVIÇO"

                #region "Cabecalho da NF"

                EVRANO.SPED.CONTRIBUICOES.Registro_D100 oRegistro_D100 = new EVRANO.SPED.CONTRIBUICOES.Registro_D100();

                // Every D100 is declared as a regular third-party acquisition, with no
                // per-document choice.
                oRegistro_D100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada_AquisiçãoDeServiço;
                oRegistro_D100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.TerceirosEmissao;
                oRegistro_D100.COD_PART = Cod_Participante;
                oRegistro_D100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_regular;
                // The series comes from fiin_type, and the model key goes through Preencher_Zeros
                // with width 2.
                oRegistro_D100.SER = oRow["fiin_type"].ToString();
                oRegistro_D100.SUB = "";
                oRegistro_D100.COD_MOD = EVRANO.Funcoes.Texto.Preencher_Zeros(oRow["fiin_fimo_fkey"].ToString(), 2);
                // NUM_DOC takes the rightmost nine characters of fiin_code, keeps Pegar_Numeros of
                // them, converts to Int32 and back to text. For example, "NF-000001234" becomes
                // "1234". Nine digits at most stay within Int32 range.
                oRegistro_D100.NUM_DOC = Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Numeros(EVRANO.Funcoes.Texto.Pegar_Direita(oRow["fiin_code"].ToString(), 9))).ToString();
                // Pegar_Numeros is applied to the access key before it is stored.
                oRegistro_D100.CHV_CTE = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["fiin_nfe_chave_acesso"].ToString()).ToString();
                oRegistro_D100.DT_DOC = Convert.ToDateTime(oRow["fiin_date"]);
                oRegistro_D100.DT_A_P = Convert.ToDateTime(oRow["fiin_in___date"]);
                // VL_DOC and VL_SERV are both the document total, and no freight charge is
                // declared.
                oRegistro_D100.VL_DOC = Convert.ToDouble(oRow["fiin_valu"]);
                oRegistro_D100.VL_DESC = Convert.ToDouble(oRow["fiin_disc_valu"]);
                oRegistro_D100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.SemCobrancaFrete;
                oRegistro_D100.VL_SERV = Convert.ToDouble(oRow["fiin_valu"]);
                // The ICMS base and value are the sums of the items' ICMS credit columns, not
                // header amounts.
                oRegistro_D100.VL_BC_ICMS = Convert.ToDouble(oRow["Credito_ICMS_Base"]);
                oRegistro_D100.VL_ICMS = Convert.ToDouble(oRow["Credito_ICMS"]);
                oRegistro_D100.VL_NT = 0;
                oRegistro_D100.COD_CTA = "";

                #endregion

                #region "Informacoes Complementares Nota"

                // Each complementary info adds its 0450 the first time its code appears in the
                // run. D100 holds a single COD_INF, so with several infos the last one in the
                // collection is the one kept.
                foreach (clsNota_Fiscal_Terceiros_Info_Complementar oInfo_Complementar in oNotaFiscal.Informacoes_Complementares)
                {
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0450(oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0450 oRegistro_0450 = new EVRANO.SPED.CONTRIBUICOES.Registro_0450();
                        oRegistro_0450.COD_INF = oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                        oRegistro_0450.TXT = EVRANO.Funcoes.Texto.Pegar_Esquerda(oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(oRegistro_0450);       
                    }

                    oRegistro_D100.COD_INF = oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                }

                // The D100 is appended to D001 once its complementary code has been resolved.
                objSped.Registro_0000.Registro_D001.Registros_D100.Add(oRegistro_D100);

                #endregion
                #endregion
            }

            oDataSet.Dispose();
            oDataSet = null;

            #endregion
            #endregion
        }

        private static void MontaSped_Bloco_M(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder oSQL = new StringBuilder();
            DataSet oDataSet;
        }

        private static void MontaSped_Bloco_F(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder oSQL = new StringBuilder();
            DataSet oDataSet;
        }

        private static void MontaSped_Bloco_D_Proprias(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            StringBuilder oSQL = new StringBuilder();
            DataSet oDataSet;
        }

        /// <summary>
        /// Builds block C from third-party documents in two passes over Fiscal_Document_In, both
        /// filtered by entry date and branch. The first pass takes goods documents and builds a
        /// C100 with C170 items and C110 infos. The second pass takes the utility model keys and
        /// builds C500 records. Only the first pass adds to the totals owned by the caller, and it
        /// only adds item ICMS and IPI credits.
        /// </summary>
        private static void MontaSped_Bloco_C_Terceiros(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, ref double dDebitos_ICMS, ref double dCreditos_ICMS, ref double dDebitos_IPI, ref double dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet oDataSet;
            StringBuilder oSQL = new StringBuilder();

            // Reused for every item and reset at the start of each one, so no CST text carries
            // over from the previous item.
            string sCST_ICMS = string.Empty;
            int iProcesso = 0;

            #region "Bloco C - Notas de Terceiros"

            OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros", 0, 0);

            #region "Registro C010 - Nota Transporte"

            // One C010 per call, with the branch CNPJ and the indicator saying the bookkeeping was
            // produced by the generating system.
            EVRANO.SPED.CONTRIBUICOES.Registro_C010 oRegistro_C010 = new EVRANO.SPED.CONTRIBUICOES.Registro_C010();

            oRegistro_C010.CNPJ = objFilialEspecifica.CNPJ;
            oRegistro_C010.IND_ESCRI = EVRANO.SPED.CONTRIBUICOES.Registro_C010.eIND_ESCRI.Escrituração_efetuada_por_sistema_que_gera_o_arquivo_do_SPED;

            objSped.Registro_0000.Registro_C001.Registros_C010.Add(oRegistro_C010);

            #endregion

            #region "ENTRADAS"
            #region "Selecionar Notas"

            oSQL = new StringBuilder();
            // Same column set as the block D query, with fiin_tax1_valu instead of fiin_tax3_valu.
            // Cust_Pkey is made blank when there is no customer, and the credit sums default to 0.
            oSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            oSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            oSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            oSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            oSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            oSQL.Append("FROM Fiscal_Document_In ");
            oSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            oSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            oSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // Filtered by the entry date over the whole-day range, like the other third-party
            // builders.
            oSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Goods documents for C100 are limited to these four model keys.
            oSQL.Append("    AND fiin_fimo_fkey IN ('1', '1B', '4', '55')");
            oSQL.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            oDataSet = objConexao.Carregar_DataSet(oSQL.ToString());
            iProcesso = 0;

            #endregion

            foreach (DataRow oRow in oDataSet.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros (C100, 0150, C170, 0200, C190)", iProcesso = iProcesso + 1, oDataSet.Tables[0].Rows.Count);
                #region "Registro 0150 - Tabela de Cadastro do Participante"

                string Cod_Participante = string.Empty;
                string Cod_CliFor = string.Empty;

                // A blank customer key selects the supplier path; the code is then "F" plus
                // dist_code, or the digits of dist_docu_01 when the CNPJ flag is on.
                if (oRow["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("F{0}", oRow["dist_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["dist_docu_01"].ToString());
                    }

                    Cod_CliFor = "F";
                }
                else
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("C{0}", oRow["cust_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["cust_docu_01"].ToString());
                    }

                    Cod_CliFor = "C";
                }

                // A new participant is loaded from its customer or supplier record. A failed
                // Carregar still adds an empty 0150 with this code.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(Cod_Participante) == false)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_0150 oRegistro_0150 = new EVRANO.SPED.CONTRIBUICOES.Registro_0150();
                    if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "C")
                    {
                        clsCliente oCliente = new clsCliente(null, objConexao);
                        oCliente.ID = oRow["Cust_Pkey"].ToString();
                        if (oCliente.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oCliente.Razao_Social;

                            // A missing city or a missing country yields empty country and city
                            // codes instead of an exception.
                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (oCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oCliente.CNPJ;
                            oRegistro_0150.CPF = oCliente.CPF;
                            oRegistro_0150.IE = oCliente.IE;

                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                oRegistro_0150.COD_MUN = oCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                oRegistro_0150.COD_MUN = string.Empty;
                            }

                            oRegistro_0150.SUFRAMA = oCliente.SUFRAMA;
                            oRegistro_0150.END_ = oCliente.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oCliente.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oCliente.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "F")
                    {
                        clsFornecedor oFornecedor = new clsFornecedor(null, objConexao);
                        oFornecedor.ID = oRow["Dist_Pkey"].ToString();
                        if (oFornecedor.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oFornecedor.Razao_Social;

                            if (oFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (oFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oFornecedor.CNPJ;
                            oRegistro_0150.CPF = oFornecedor.CPF;
                            oRegistro_0150.IE = oFornecedor.IE;

                            // Here the supplier's city code is guarded by a null check, unlike the
                            // try/catch used in block D.
                            if (oFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                oRegistro_0150.COD_MUN = oFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                oRegistro_0150.COD_MUN = string.Empty;
                            }

                            oRegistro_0150.SUFRAMA = oFornecedor.SUFRAMA;
                            oRegistro_0150.END_ = oFornecedor.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oFornecedor.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oFornecedor.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(oRegistro_0150);
                }

                #endregion

                #region "Nota Fiscal"

                // The full note is loaded because items and complementary infos come from it,
                // while most header values come from the row.
                clsNota_Fiscal_Terceiros oNotaFiscal = new clsNota_Fiscal_Terceiros(null, objConexao);
                oNotaFiscal.Pkey = oRow["fiin_pkey"].ToString();
                oNotaFiscal.Carregar();

                #endregion

                #region "Registro C100 - Notas de Fornecedor"

                #region "Cabecalho da NF"

                EVRANO.SPED.CONTRIBUICOES.Registro_C100 oRegistro_C100 = new EVRANO.SPED.CONTRIBUICOES.Registro_C100();

                // Third-party goods documents are always declared as regular acquisitions issued
                // by others.
                oRegistro_C100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada_AquisiçãoDeServiço;
                oRegistro_C100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.TerceirosEmissao;
                oRegistro_C100.COD_PART = Cod_Participante;
                // The model key goes through Preencher_Zeros with width 2, so a key such as "1"
                // would be written in two characters.
                oRegistro_C100.COD_MOD = EVRANO.Funcoes.Texto.Preencher_Zeros(oRow["fiin_fimo_fkey"].ToString(), 2);
                oRegistro_C100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_regular;
                oRegistro_C100.SER = oRow["fiin_type"].ToString();
                // NUM_DOC keeps Pegar_Numeros of the rightmost nine characters of fiin_code and
                // converts them to Int32; nine digits never exceed Int32 range.
                oRegistro_C100.NUM_DOC = Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Numeros(EVRANO.Funcoes.Texto.Pegar_Direita(oRow["fiin_code"].ToString(), 9)));
                // Pegar_Numeros is applied to the access key before storage.
                oRegistro_C100.CHV_NFE = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["fiin_nfe_chave_acesso"].ToString());
                oRegistro_C100.DT_DOC = Convert.ToDateTime(oRow["fiin_date"]);
                oRegistro_C100.DT_E_S = Convert.ToDateTime(oRow["fiin_in___date"]);
                oRegistro_C100.VL_DOC = Convert.ToDouble(oRow["fiin_valu"]);
                // Outros is mapped to the ledger's own Outros value. Any other indicator is
                // cast across by its numeric value.
                if(oNotaFiscal.Pegar_Indicador_Forma_Pagamento() == clsNota_Fiscal_Terceiros.eNFe_IndPag.Outros) oRegistro_C100.IND_PGTO = EVRANO.SPED.Util.eIND_PGTO.Outros;
                else oRegistro_C100.IND_PGTO = (EVRANO.SPED.Util.eIND_PGTO)oNotaFiscal.Pegar_Indicador_Forma_Pagamento();
                oRegistro_C100.VL_DESC = Convert.ToDouble(oRow["fiin_disc_valu"]);
                oRegistro_C100.VL_ABAT_NT = 0;
                // Freight is always declared as by third parties, and its value is reported only
                // when fiin_frete_embutido is true; otherwise VL_FRT is 0.
                oRegistro_C100.IND_FRT = EVRANO.SPED.Util.eIND_FRT.DeTerceiros;
                if (Convert.ToBoolean(oRow["fiin_frete_embutido"])) oRegistro_C100.VL_FRT = Convert.ToDouble(oRow["fiin_tran_valu"]);
                else oRegistro_C100.VL_FRT = 0;
                oRegistro_C100.VL_SEG = Convert.ToDouble(oRow["fiin_insu_valu"]);
                oRegistro_C100.VL_OUT_DA = Convert.ToDouble(oRow["fiin_disp_valu"]);
                // ICMS, IPI, PIS and COFINS values are the summed item credits from the query,
                // while the ICMS-ST base and value come from the header tax4 columns.
                oRegistro_C100.VL_BC_ICMS = Convert.ToDouble(oRow["Credito_ICMS_Base"]);
                oRegistro_C100.VL_ICMS = Convert.ToDouble(oRow["Credito_ICMS"]);
                oRegistro_C100.VL_BC_ICMS_ST = Convert.ToDouble(oRow["fiin_tax4_basi"]);
                oRegistro_C100.VL_ICMS_ST = Convert.ToDouble(oRow["fiin_tax4_valu"]);
                oRegistro_C100.VL_IPI = Convert.ToDouble(oRow["Credito_IPI"]);
                oRegistro_C100.VL_PIS = Convert.ToDouble(oRow["Credito_PIS"]);
                oRegistro_C100.VL_COFINS = Convert.ToDouble(oRow["Credito_COFINS"]);
                oRegistro_C100.VL_PIS_ST = 0;
                oRegistro_C100.VL_COFINS_ST = 0;
                // VL_MERC starts at zero here and is built from the item values in the loop below.
                oRegistro_C100.VL_MERC = 0;

                #endregion

                #region "Itens da Nota"

                // One C170 per item in the note's Itens_Nota collection.
                foreach (clsNota_Fiscal_Terceiros_Item oItem in oNotaFiscal.Itens_Nota)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_C170 oRegistro_C170 = new EVRANO.SPED.CONTRIBUICOES.Registro_C170();
                    oRegistro_C170.NUM_ITEM = oItem.Sequencia;
                    oRegistro_C170.COD_ITEM = oItem.Codigo;
                    oRegistro_C170.DESCR_COMPL = oItem.Descricao;
                    oRegistro_C170.QTD = oItem.Quantidade;
                    oRegistro_C170.UNID = oItem.Unidade_Medida.ID;

                    // When an item has IPI but no IPI credit, the IPI is folded into the item
                    // value. For example, product 100 with IPI 10 and credit 0 gives VL_ITEM 110,
                    // while the same item with a credit gives 100. VL_MERC sums these adjusted
                    // values.
                    if (oItem.IPI_Valor > 0 & oItem.IPI_CREDITO_Valor == 0)
                    {
                        oRegistro_C170.VL_ITEM = oItem.Total_Produto + oItem.IPI_Valor;
                    }
                    else
                    {
                        oRegistro_C170.VL_ITEM = oItem.Total_Produto;
                    }
                    oRegistro_C100.VL_MERC = oRegistro_C100.VL_MERC + oRegistro_C170.VL_ITEM;
                    oRegistro_C170.VL_DESC = oItem.Desconto_Rateado;

                    if (oItem.Movimentou_Estoque) oRegistro_C170.IND_MOV = EVRANO.SPED.CONTRIBUICOES.Registro_C170.eIND_MOV.Sim;
                    else oRegistro_C170.IND_MOV = EVRANO.SPED.CONTRIBUICOES.Registro_C170.eIND_MOV.Não;

                    // The CST is built from whichever parts exist. Origin "0" with situation "00"
                    // gives "000"; a missing origin with situation "60" gives "60"; both missing
                    // give an empty string.
                    sCST_ICMS = string.Empty;
                    if (oItem.CST_ICMS_Origem != null) sCST_ICMS = oItem.CST_ICMS_Origem.ID;
                    if (oItem.CST_ICMS != null) sCST_ICMS += oItem.CST_ICMS.ID;
                    oRegistro_C170.CST_ICMS = sCST_ICMS;
                    // CFOP, operation nature and the ICMS base, rate and value come from the item;
                    // the ICMS fields use its credit figures.
                    oRegistro_C170.CFOP = oItem.CFOPP.ID;
                    oRegistro_C170.COD_NAT = oItem.TipoMovimento.Codigo;
                    oRegistro_C170.VL_BC_ICMS = oItem.ICMS_CREDITO_BC;
                    oRegistro_C170.ALIQ_ICMS = oItem.ICMS_CREDITO_Aliquota;
                    oRegistro_C170.VL_ICMS = oItem.ICMS_CREDITO_Valor;

                    // Only credits are accumulated here, per item: each item's ICMS and IPI credit
                    // values are added to the totals owned by the caller.
                    dCreditos_ICMS = dCreditos_ICMS + oItem.ICMS_CREDITO_Valor;
                    dCreditos_IPI = dCreditos_IPI + oItem.IPI_CREDITO_Valor;

                    // The ICMS-ST figures come from the item's own ST fields, not from the header
                    // columns used for C100.
                    oRegistro_C170.VL_BC_ICMS_ST = oItem.ICMS_BC_ST;
                    oRegistro_C170.ALIQ_ST = oItem.ICMS_Aliquota_ST;
                    oRegistro_C170.VL_ICMS_ST = oItem.ICMS_Valor_ST;
                    oRegistro_C170.IND_APUR = EVRANO.SPED.Util.eIND_APUR.Mensal;
                    // Without an IPI CST object the code is left empty here, where the own-issue
                    // builder writes "01".
                    if (oItem.CST_IPI != null) oRegistro_C170.CST_IPI = oItem.CST_IPI.ID;
                    else oRegistro_C170.CST_IPI = string.Empty;
                    oRegistro_C170.COD_ENQ = "";
                    oRegistro_C170.VL_BC_IPI = oItem.IPI_CREDITO_BC;
                    oRegistro_C170.ALIQ_IPI = oItem.IPI_CREDITO_Aliquota;
                    oRegistro_C170.VL_IPI = oItem.IPI_CREDITO_Valor;
                    // PIS base and value come from the item's credit fields, while the rate is the
                    // item's general PIS rate; quantity-based fields are zero.
                    oRegistro_C170.CST_PIS = oItem.CST_PIS.ID;
                    oRegistro_C170.VL_BC_PIS = oItem.PIS_CREDITO_BC;
                    oRegistro_C170.ALIQ_PIS = oItem.PIS_Aliquota;
                    oRegistro_C170.QUANT_BC_PIS = 0;
                    oRegistro_C170.ALIQ_PIS_QUANT = 0;
                    oRegistro_C170.VL_PIS = oItem.PIS_CREDITO_Valor;
                    oRegistro_C170.CST_COFINS = oItem.CST_COFINS.ID;
                    // COFINS base and value come from the item's credit fields, the same as PIS.
                    oRegistro_C170.VL_BC_COFINS = oItem.COFINS_CREDITO_BC;
                    oRegistro_C170.ALIQ_COFINS = oItem.COFINS_Aliquota;
                    oRegistro_C170.QUANT_BC_COFINS = 0;
                    oRegistro_C170.ALIQ_COFINS_QUANT = 0;
                    oRegistro_C170.VL_COFINS = oItem.COFINS_CREDITO_Valor;
                    // The ledger account is taken from the item's CFOP record.
                    oRegistro_C170.COD_CTA = oItem.CFOPP.Codigo_Conta_Contabil;

                    #region "Registro 0200 - Tabela de Identificação do Item (Produtos e Serviços)"

                    // An item code seen earlier in the run reuses its 0200; only a new code is
                    // registered here.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(oItem.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0200 oRegistro_0200 = new EVRANO.SPED.CONTRIBUICOES.Registro_0200();
                        oRegistro_0200.COD_ITEM = oItem.Codigo;
                        oRegistro_0200.DESCR_ITEM = oItem.Descricao;
                        oRegistro_0200.COD_BARRA = oItem.Produto.Codigo_GTIN;
                        oRegistro_0200.COD_ANT_ITEM = string.Empty;
                        oRegistro_0200.UNID_INV = oItem.Produto.Unidade_Medida.ID;
                        oRegistro_0200.TIPO_ITEM = oItem.Produto.SPED_Tipo_Item.Tipo;
                        // An empty NCM is written as eight zeros, but COD_GEN still reads the raw
                        // NCM and stays empty in that case.
                        if (oItem.Produto.NCM == "") oRegistro_0200.COD_NCM = "00000000";
                        else oRegistro_0200.COD_NCM = oItem.Produto.NCM;
                        oRegistro_0200.EX_IPI = string.Empty;
                        oRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(oItem.Produto.NCM, 2);
                        oRegistro_0200.COD_LST = string.Empty;
                        oRegistro_0200.ALIQ_ICMS = oItem.Produto.ICMS_Aliquota;

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(oRegistro_0200);

                        // Registro 0190 - Tabela de Identificação das Unidades de Medida

                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(oItem.Produto.Unidade_Medida.ID) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.CONTRIBUICOES.Registro_0190(oItem.Produto.Unidade_Medida.ID, oItem.Produto.Unidade_Medida.Nome));
                        }
                    }

                    #endregion

                    #region "Registro 0400 - Tabela de Natureza da Operação/Prestação"

                    // Natures are keyed by the item's TipoMovimento code and shared with every
                    // other block.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0400(oItem.TipoMovimento.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0400 oRegistro_0400 = new EVRANO.SPED.CONTRIBUICOES.Registro_0400();
                        oRegistro_0400.COD_NAT = oItem.TipoMovimento.Codigo;
                        oRegistro_0400.DESCR_NAT = oItem.TipoMovimento.Natureza_Operacao;
                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(oRegistro_0400);
                    }

                    #endregion

                    oRegistro_C100.Registros_C170.Add(oRegistro_C170);
                }

                #endregion

                #endregion

                #region "Registro C110 - Informação Complementar do Documento Fiscal"

                // Each info adds a 0450 the first time its code appears in the run, and always
                // adds a C110 with that code and the note's own complementary text. Two notes with
                // the same code share one 0450 but keep separate C110 texts.
                foreach (clsNota_Fiscal_Terceiros_Info_Complementar oInfo_Complementar in oNotaFiscal.Informacoes_Complementares)
                {
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0450(oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0450 oRegistro_0450 = new EVRANO.SPED.CONTRIBUICOES.Registro_0450();
                        oRegistro_0450.COD_INF = oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                        oRegistro_0450.TXT = EVRANO.Funcoes.Texto.Pegar_Esquerda(oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(oRegistro_0450);
                    }

                    EVRANO.SPED.CONTRIBUICOES.Registro_C110 oRegistro_C110 = new EVRANO.SPED.CONTRIBUICOES.Registro_C110();
                    oRegistro_C110.COD_INF = oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                    oRegistro_C110.TXT_COMPL = oInfo_Complementar.Descricao_Complementar;
                    oRegistro_C100.Registros_C110.Add(oRegistro_C110);
                }

                #endregion

                // The C100 is appended after its items and infos, so VL_MERC is final when it is
                // stored.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(oRegistro_C100);
            }

            oDataSet.Dispose();
            oDataSet = null;
            #endregion

            #region "ENERGIA - GAS - TELEFONE"
            #region "Selecionar Notas"

            // Second pass: utility documents, each written as one C500 with no item records.
            OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", 0, 0);

            oSQL = new StringBuilder();
            // Same columns as the goods pass plus the fiin_sc*_id columns. No IPI credit sum is
            // selected, since C500 carries no IPI.
            oSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            oSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            oSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            oSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            oSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            oSQL.Append("    fiin_sccee_id, fiin_sccgs_id, fiin_sctpl_id, fiin_scgrt_id, fiin_sccag_id, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS ");
            oSQL.Append("FROM Fiscal_Document_In ");
            oSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            oSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            oSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            oSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Utility documents are limited to these four model keys, chosen by the same
            // entry-date and branch filters.
            oSQL.Append("    AND fiin_fimo_fkey IN ('6', '28', '29','66')");
            oSQL.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            oDataSet = objConexao.Carregar_DataSet(oSQL.ToString());
            // The progress counter restarts for the second pass, so the reported totals refer to
            // this query's rows only.
            iProcesso = 0;

            #endregion

            foreach (DataRow oRow in oDataSet.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco C - Telefone e Gás (C500, 0150, C590)", iProcesso = iProcesso + 1, oDataSet.Tables[0].Rows.Count);
                #region "Registro 0150 - Tabela de Cadastro do Participante"

                string Cod_Participante = string.Empty;
                string Cod_CliFor = string.Empty;

                // The same participant rules as the goods pass; a participant already registered
                // by any block is reused.
                if (oRow["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("F{0}", oRow["dist_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["dist_docu_01"].ToString());
                    }

                    Cod_CliFor = "F";
                }
                else
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("C{0}", oRow["cust_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["cust_docu_01"].ToString());
                    }

                    Cod_CliFor = "C";
                }

                // A participant whose record fails to load is still added as an empty 0150 with
                // its code.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(Cod_Participante) == false)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_0150 oRegistro_0150 = new EVRANO.SPED.CONTRIBUICOES.Registro_0150();
                    if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "C")
                    {
                        clsCliente oCliente = new clsCliente(null, objConexao);
                        oCliente.ID = oRow["Cust_Pkey"].ToString();
                        if (oCliente.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oCliente.Razao_Social;

                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (oCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oCliente.CNPJ;
                            oRegistro_0150.CPF = oCliente.CPF;
                            oRegistro_0150.IE = oCliente.IE;

                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                oRegistro_0150.COD_MUN = oCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                oRegistro_0150.COD_MUN = string.Empty;
                            }

                            oRegistro_0150.SUFRAMA = oCliente.SUFRAMA;
                            oRegistro_0150.END_ = oCliente.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oCliente.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oCliente.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "F")
                    {
                        clsFornecedor oFornecedor = new clsFornecedor(null, objConexao);
                        oFornecedor.ID = oRow["Dist_Pkey"].ToString();
                        if (oFornecedor.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oFornecedor.Razao_Social;

                            if (oFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (oFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oFornecedor.CNPJ;
                            oRegistro_0150.CPF = oFornecedor.CPF;
                            oRegistro_0150.IE = oFornecedor.IE;

                            if (oFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                oRegistro_0150.COD_MUN = oFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                oRegistro_0150.COD_MUN = string.Empty;
                            }

                            oRegistro_0150.SUFRAMA = oFornecedor.SUFRAMA;
                            oRegistro_0150.END_ = oFornecedor.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oFornecedor.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oFornecedor.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(oRegistro_0150);
                }

                #endregion

                #region "Nota Fiscal"

                // The note is loaded but only row values are read below, so C500 does not depend
                // on the note's items.
                clsNota_Fiscal_Terceiros oNotaFiscal = new clsNota_Fiscal_Terceiros(null, objConexao);
                oNotaFiscal.Pkey = oRow["fiin_pkey"].ToString();
                oNotaFiscal.Carregar();

                #endregion

                #region "Registro C500 - NOTA FISCAL/CONTA DE ENERGIA ELÉTRICA (CÓDIGO 06), NOTA FISCAL DE ENERGIA ELÉTRICA ESCLUSIVAMENTE PARA EFEITO DE SUBSTITUIÇÃO - (CÓDIGO 28) E NOTA FISCAL CONTA DE FORNECIMENTO D. GÁS CANALIZADO (CÓDIGO 29)"

                EVRANO.SPED.CONTRIBUICOES.Registro_C500 oRegistro_C500 = new EVRANO.SPED.CONTRIBUICOES.Registro_C500();
                oRegistro_C500.COD_PART = Cod_Participante;
                // The model key is written through Preencher_Zeros with width 2, and the document
                // is always declared regular with an empty subseries.
                oRegistro_C500.COD_MOD = EVRANO.Funcoes.Texto.Preencher_Zeros(oRow["fiin_fimo_fkey"].ToString(), 2);
                oRegistro_C500.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_regular;
                oRegistro_C500.SER = oRow["fiin_type"].ToString();
                oRegistro_C500.SUB = string.Empty;
                // NUM_DOC keeps Pegar_Numeros of the rightmost nine characters of fiin_code,
                // converted to Int32.
                oRegistro_C500.NUM_DOC = Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Numeros(EVRANO.Funcoes.Texto.Pegar_Direita(oRow["fiin_code"].ToString(), 9)));
                oRegistro_C500.DT_DOC = Convert.ToDateTime(oRow["fiin_date"]);
                oRegistro_C500.DT_ENT = Convert.ToDateTime(oRow["fiin_in___date"]);
                oRegistro_C500.VL_DOC = Convert.ToDouble(oRow["fiin_valu"]);
                // ICMS, PIS and COFINS are the summed item credits. No complementary code is set,
                // and the access key is stored after Pegar_Numeros.
                oRegistro_C500.VL_ICMS = Convert.ToDouble(oRow["Credito_ICMS"]);
                oRegistro_C500.COD_INF = string.Empty;
                oRegistro_C500.VL_PIS = Convert.ToDouble(oRow["Credito_PIS"]);
                oRegistro_C500.VL_COFINS = Convert.ToDouble(oRow["Credito_COFINS"]);
                oRegistro_C500.CHV_DOCe = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["fiin_nfe_chave_acesso"].ToString());

                #endregion

                // C500 records are appended to C001 next to the C100 list, not inside any C100.
                objSped.Registro_0000.Registro_C001.Registros_C500.Add(oRegistro_C500);
            }

            // The second DataSet is released once its rows are processed.
            oDataSet.Dispose();
            oDataSet = null;
            #endregion
            #endregion
        }

        /// <summary>
        /// Builds block A from third-party service documents. It adds one A010 for the branch CNPJ,
        /// selects Fiscal_Document_In rows with model key 'SV', and for each builds an A100 from
        /// the query row with one A170 per loaded item. It feeds the shared participant, item,
        /// unit, nature and complementary tables, and adds A110 links.
        /// </summary>
        private static void MontaSped_Bloco_A_Terceiros(EVRANO.ConexaoSqlClient objConexao, EVRANO.SPED.EFD_CONTRIBUICOES objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerar_Entradas, bool bGerar_Saidas, bool bApenas_Vendas, bool bUsar_CNPJ_Cod_Participante)
        {
            DataSet oDataSet;
            StringBuilder oSQL = new StringBuilder();

            string sCod_Participante = string.Empty;
            int iProcesso = 0;

            #region "Bloco A - Notas de Terceiros"

            OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros", 0, 0);

            #region "Registro A010 - Nota Transporte"

            // One A010 per call with the branch CNPJ; A100 records are appended to A001 directly,
            // not under it.
            EVRANO.SPED.CONTRIBUICOES.Registro_A010 oRegistro_A010 = new EVRANO.SPED.CONTRIBUICOES.Registro_A010();

            oRegistro_A010.CNPJ = objFilialEspecifica.CNPJ;

            objSped.Registro_0000.Registro_A001.Registros_A010.Add(oRegistro_A010);

            #endregion

            #region "Selecionar Notas"

            oSQL = new StringBuilder();
            // Same column set as the block D query, including fiin_tax3_valu, which supplies the
            // ISS. Cust_Pkey is blank when there is no customer, and the credit sums default to 0.
            oSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            oSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            oSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            oSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi,fiin_tax3_valu, fiin_tax4_basi, ");
            oSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            oSQL.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            oSQL.Append("FROM Fiscal_Document_In ");
            oSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            oSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            oSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            oSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only documents with model key 'SV' are taken as third-party services.
            oSQL.Append("    AND fiin_fimo_fkey IN ('SV')");
            oSQL.AppendFormat("    AND fiin_site = '{0}'", objFilialEspecifica.ID);

            oDataSet = objConexao.Carregar_DataSet(oSQL.ToString());
            iProcesso = 0;

            #endregion

            foreach (DataRow oRow in oDataSet.Tables[0].Rows)
            {
                OnMudanca_StatusEvent("Gerando Bloco A - Notas de Terceiros (C100, 0150, A170, 0200)", iProcesso = iProcesso + 1, oDataSet.Tables[0].Rows.Count);

                #region "Registro 0150 - Tabela de Cadastro do Participante"

                string Cod_Participante = string.Empty;
                string Cod_CliFor = string.Empty;

                // A blank customer key selects the supplier path, with code "F" plus dist_code or
                // the digits of dist_docu_01.
                if (oRow["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("F{0}", oRow["dist_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["dist_docu_01"].ToString());
                    }

                    Cod_CliFor = "F";
                }
                else
                {
                    if (bUsar_CNPJ_Cod_Participante == false)
                    {
                        Cod_Participante = string.Format("C{0}", oRow["cust_code"].ToString());
                    }
                    else
                    {
                        Cod_Participante = EVRANO.Funcoes.Texto.Pegar_Numeros(oRow["cust_docu_01"].ToString());
                    }

                    Cod_CliFor = "C";
                }

                // A new code loads its customer or supplier record; when Carregar fails, the 0150
                // is still added with its fields unset.
                if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(Cod_Participante) == false)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_0150 oRegistro_0150 = new EVRANO.SPED.CONTRIBUICOES.Registro_0150();
                    if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "C")
                    {
                        clsCliente oCliente = new clsCliente(null, objConexao);
                        oCliente.ID = oRow["Cust_Pkey"].ToString();
                        if (oCliente.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oCliente.Razao_Social;

                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (oCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oCliente.CNPJ;
                            oRegistro_0150.CPF = oCliente.CPF;
                            oRegistro_0150.IE = oCliente.IE;

                            if (oCliente.Endereco_Comercial.Cidade != null)
                            {
                                oRegistro_0150.COD_MUN = oCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                oRegistro_0150.COD_MUN = string.Empty;
                            }

                            oRegistro_0150.SUFRAMA = oCliente.SUFRAMA;
                            oRegistro_0150.END_ = oCliente.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oCliente.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oCliente.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oCliente.Endereco_Comercial.Bairro;
                        }
                    }
                    else if (EVRANO.Funcoes.Texto.Pegar_Esquerda(Cod_CliFor, 1) == "F")
                    {
                        clsFornecedor oFornecedor = new clsFornecedor(null, objConexao);
                        oFornecedor.ID = oRow["Dist_Pkey"].ToString();
                        if (oFornecedor.Carregar())
                        {
                            oRegistro_0150.COD_PART = Cod_Participante;
                            oRegistro_0150.NOME = oFornecedor.Razao_Social;

                            if (oFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (oFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    oRegistro_0150.COD_PAIS = oFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                }
                                else
                                {
                                    oRegistro_0150.COD_PAIS = string.Empty;
                                }
                            }
                            else
                            {
                                oRegistro_0150.COD_PAIS = string.Empty;
                            }

                            oRegistro_0150.CNPJ = oFornecedor.CNPJ;
                            oRegistro_0150.CPF = oFornecedor.CPF;
                            oRegistro_0150.IE = oFornecedor.IE;

                            if (oFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                oRegistro_0150.COD_MUN = oFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                            }
                            else
                            {
                                oRegistro_0150.COD_MUN = string.Empty;
                            }

                            oRegistro_0150.SUFRAMA = oFornecedor.SUFRAMA;
                            oRegistro_0150.END_ = oFornecedor.Endereco_Comercial.Logradouro;
                            oRegistro_0150.NUM = oFornecedor.Endereco_Comercial.Numero;
                            oRegistro_0150.COMPL = oFornecedor.Endereco_Comercial.Complemento;
                            oRegistro_0150.BAIRRO = oFornecedor.Endereco_Comercial.Bairro;
                        }
                    }
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(oRegistro_0150);
                }

                #endregion

                #region "Nota Fiscal"

                // The loaded note supplies the payment indicator, items and complementary infos.
                clsNota_Fiscal_Terceiros oNotaFiscal = new clsNota_Fiscal_Terceiros(null, objConexao);
                oNotaFiscal.Pkey = oRow["fiin_pkey"].ToString();
                oNotaFiscal.Carregar();

                #endregion

                #region "Registro A100 - NOTA FISCAL DE SERVIÇO"

                #region "Cabecalho da NF"

                EVRANO.SPED.CONTRIBUICOES.Registro_A100 oRegistro_A100 = new EVRANO.SPED.CONTRIBUICOES.Registro_A100();

                // Third-party services are always declared as regular acquisitions issued by
                // others.
                oRegistro_A100.IND_OPER = EVRANO.SPED.Util.eIND_OPER.Entrada_AquisiçãoDeServiço;
                oRegistro_A100.IND_EMIT = EVRANO.SPED.Util.eIND_EMIT.TerceirosEmissao;
                oRegistro_A100.COD_PART = Cod_Participante;
                oRegistro_A100.COD_SIT = EVRANO.SPED.Util.eCOD_SIT.Documento_regular;
                oRegistro_A100.SER = oRow["fiin_type"].ToString();
                oRegistro_A100.SUB = "";
                // The rightmost nine characters of fiin_code go through Pegar_Numeros, then Int32,
                // then back to text, dropping leading zeros.
                oRegistro_A100.NUM_DOC = Convert.ToInt32(EVRANO.Funcoes.Texto.Pegar_Numeros(EVRANO.Funcoes.Texto.Pegar_Direita(oRow["fiin_code"].ToString(), 9))).ToString();
                // The access key is assigned through mvarCHV_NFSE and stored as read, without the
                // Pegar_Numeros step the other builders apply.
                oRegistro_A100.mvarCHV_NFSE = oRow["fiin_nfe_chave_acesso"].ToString();
                oRegistro_A100.DT_DOC = Convert.ToDateTime(oRow["fiin_date"]);
                oRegistro_A100.DT_EXE_SERV = Convert.ToDateTime(oRow["fiin_in___date"]);
                oRegistro_A100.VL_DOC = Convert.ToDouble(oRow["fiin_valu"]);
                // Outros maps to the ledger's Outros value; any other indicator is cast across by
                // its numeric value, the same as in the C100 of this class.
                if (oNotaFiscal.Pegar_Indicador_Forma_Pagamento() == clsNota_Fiscal_Terceiros.eNFe_IndPag.Outros) oRegistro_A100.IND_PGTO = EVRANO.SPED.Util.eIND_PGTO.Outros;
                else oRegistro_A100.IND_PGTO = (EVRANO.SPED.Util.eIND_PGTO)oNotaFiscal.Pegar_Indicador_Forma_Pagamento();
                oRegistro_A100.VL_DESC = Convert.ToDouble(oRow["fiin_disc_valu"]);
                // PIS and COFINS bases are the full document value, and the tax values are the
                // summed item credits.
                oRegistro_A100.VL_BC_PIS = Convert.ToDouble(oRow["fiin_valu"]);
                oRegistro_A100.VL_PIS = Convert.ToDouble(oRow["Credito_PIS"]);
                oRegistro_A100.VL_BC_COFINS = Convert.ToDouble(oRow["fiin_valu"]);
                oRegistro_A100.VL_COFINS = Convert.ToDouble(oRow["Credito_COFINS"]);
                // The retained PIS and COFINS fields are filled from the same credit sums as
                // VL_PIS and VL_COFINS.
                oRegistro_A100.VL_PIS_RET = Convert.ToDouble(oRow["Credito_PIS"]);
                oRegistro_A100.VL_COFINS_RET = Convert.ToDouble(oRow["Credito_COFINS"]);
                // ISS comes from the header column fiin_tax3_valu, not from an item sum.
                oRegistro_A100.VL_ISS = Convert.ToDouble(oRow["fiin_tax3_valu"]);

                #endregion

                #region "Itens da Nota"

                foreach (clsNota_Fiscal_Terceiros_Item oItem in oNotaFiscal.Itens_Nota)
                {
                    EVRANO.SPED.CONTRIBUICOES.Registro_A170 oRegistro_A170 = new EVRANO.SPED.CONTRIBUICOES.Registro_A170();
                    oRegistro_A170.NUM_ITEM = oItem.Sequencia.ToString();
                    oRegistro_A170.COD_ITEM = oItem.Codigo;
                    oRegistro_A170.DESCR_COMPL = oItem.Descricao;
                    // VL_ITEM is the plain product total, with no IPI folded in as in the
                    // third-party C170.
                    oRegistro_A170.VL_ITEM = oItem.Total_Produto;
                    oRegistro_A170.VL_DESC = oItem.Desconto_Rateado;

                    // Every item is declared as internal-market origin, with PIS and COFINS bases
                    // and values from its credit fields and rates from its general rates.
                    oRegistro_A170.IND_ORIG_CRED = EVRANO.SPED.Util.eIND_ORIG_CRED.Mercado_interno;
                    oRegistro_A170.CST_PIS = oItem.CST_PIS.ID;
                    oRegistro_A170.VL_BC_PIS = oItem.PIS_CREDITO_BC;
                    oRegistro_A170.ALIQ_PIS = oItem.PIS_Aliquota;
                    oRegistro_A170.VL_PIS = oItem.PIS_CREDITO_Valor;
                    oRegistro_A170.CST_COFINS = oItem.CST_COFINS.ID;
                    oRegistro_A170.VL_BC_COFINS = oItem.COFINS_CREDITO_BC;
                    oRegistro_A170.ALIQ_COFINS = oItem.COFINS_Aliquota;
                    oRegistro_A170.VL_COFINS = oItem.COFINS_CREDITO_Valor;
                    // The ledger account and cost center are left empty for third-party service
                    // items.
                    oRegistro_A170.COD_CTA = "";
                    oRegistro_A170.COD_CCUS = "";
                    // Every item is declared with the same credit-base nature, whatever the item
                    // is.
                    oRegistro_A170.NAT_BC_CRED = EVRANO.SPED.Util.eNAT_BC_CRED.Aquisição_de_bens_para_revenda;

                    #region "Registro 0200 - Tabela de Identificação do Item (Produtos e Serviços) - ITENS DE SERVIÇOS"

                    // The item table is shared, so only the first document in the run that uses an
                    // item code writes its 0200.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0200(oItem.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0200 oRegistro_0200 = new EVRANO.SPED.CONTRIBUICOES.Registro_0200();
                        oRegistro_0200.COD_ITEM = oItem.Codigo;
                        oRegistro_0200.DESCR_ITEM = oItem.Descricao;
                        oRegistro_0200.COD_BARRA = oItem.Produto.Codigo_GTIN;
                        oRegistro_0200.COD_ANT_ITEM = string.Empty;
                        oRegistro_0200.UNID_INV = oItem.Produto.Unidade_Medida.ID;

                        oRegistro_0200.TIPO_ITEM = oItem.Produto.SPED_Tipo_Item.Tipo;
                        // Any exception while reading the NCM writes eight zeros. An empty NCM is
                        // copied as it is, and COD_GEN reads the NCM again outside the try block.
                        try
                        {
                            oRegistro_0200.COD_NCM = oItem.Produto.NCM;
                        }
                        catch (Exception)
                        {
                            oRegistro_0200.COD_NCM = "00000000";
                        }
                        oRegistro_0200.EX_IPI = string.Empty;
                        oRegistro_0200.COD_GEN = EVRANO.Funcoes.Texto.Pegar_Esquerda(oItem.Produto.NCM, 2);
                        oRegistro_0200.COD_LST = string.Empty;
                        oRegistro_0200.ALIQ_ICMS = oItem.Produto.ICMS_Aliquota;

                        objSped.Registro_0000.Registro_0001.Registros_0200.Add(oRegistro_0200);

                        // Registro 0190 - Tabela de Identificação das Unidades de Medida

                        if (objSped.Registro_0000.Registro_0001.Existe_Registro_0190(oItem.Produto.Unidade_Medida.ID) == false)
                        {
                            objSped.Registro_0000.Registro_0001.Registros_0190.Add(new EVRANO.SPED.CONTRIBUICOES.Registro_0190(oItem.Produto.Unidade_Medida.ID, oItem.Produto.Unidade_Medida.Nome));
                        }
                    }

                    #endregion

                    #region "Registro 0400 - Tabela de Natureza da Operação/Prestação"

                    // Natures come from the item's TipoMovimento code and are shared with every
                    // other block.
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0400(oItem.TipoMovimento.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0400 oRegistro_0400 = new EVRANO.SPED.CONTRIBUICOES.Registro_0400();
                        oRegistro_0400.COD_NAT = oItem.TipoMovimento.Codigo;
                        oRegistro_0400.DESCR_NAT = oItem.TipoMovimento.Natureza_Operacao;
                        objSped.Registro_0000.Registro_0001.Registros_0400.Add(oRegistro_0400);
                    }

                    #endregion

                    oRegistro_A100.Registros_A170.Add(oRegistro_A170);
                }

                #endregion

                #endregion

                #region "Registro A110 - INFORMAÇÃO COMPLEMENTAR DA NOTA FISCAL (CÓDIGO 01, 1B E 55)"

                // Each info adds its 0450 the first time its code appears in the run, and always
                // adds an A110 with that code and the note's own complementary text.
                foreach (clsNota_Fiscal_Terceiros_Info_Complementar oInfo_Complementar in oNotaFiscal.Informacoes_Complementares)
                {
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0450(oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo) == false)
                    {
                        EVRANO.SPED.CONTRIBUICOES.Registro_0450 oRegistro_0450 = new EVRANO.SPED.CONTRIBUICOES.Registro_0450();
                        oRegistro_0450.COD_INF = oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                        oRegistro_0450.TXT = EVRANO.Funcoes.Texto.Pegar_Esquerda(oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Descricao, 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(oRegistro_0450);
                    }

                    EVRANO.SPED.CONTRIBUICOES.Registro_A110 oRegistro_A110 = new EVRANO.SPED.CONTRIBUICOES.Registro_A110();
                    oRegistro_A110.COD_INF = oInfo_Complementar.Informacao_Complementar_Documento_Fiscal.Codigo;
                    oRegistro_A110.TXT_COMPL = oInfo_Complementar.Descricao_Complementar;
                    oRegistro_A100.Registros_A110.Add(oRegistro_A110);
                }

                #endregion

                // The A100 is appended to A001 after its items and infos are attached.
                objSped.Registro_0000.Registro_A001.Registros_A100.Add(oRegistro_A100);
            }

            // The DataSet is released after the last row; the per-row note objects are not kept.
            oDataSet.Dispose();
            oDataSet = null;
            #endregion

        }

        #endregion

    }
}
