/*
 * Turns the incoming third-party fiscal documents of one branch and period into the registrations
 * of an in-memory BLC_Dominio export object. Montar_Blocos sets the header inscription and then
 * hands everything to clsIDominio_Nota_Terceiros, which reads the notes in one query and works
 * note by note. For each note it adds participant, product, account, department and product-group
 * catalogue records once per code, then one 1000 record per CFOP group with its tax, item,
 * reference, transport, Simples Nacional, invoice and optional accounting children. CT-e and NFS-e
 * data comes from the note's XML, read through an optional caller-supplied callback or straight
 * from the table. Progress and warnings leave only through two static events, and a separate set
 * of public methods lists notes without an access key and suggests and saves item suffixes for
 * service notes through stored procedures, returning exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Globalization;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Dominio.Std;
using Blocos_Entrada = CALTARIX.Dominio.Std.Blocos_Entrada;
using CALTARIX.SPED.Std;

namespace BriveVan.Objetos.DOMINIO
{
    /// <summary>
    /// Holds no instance state: all members are static, so the events below are shared by every
    /// export running in the process, and a handler attached once keeps receiving messages from
    /// later runs until it is removed.
    /// </summary>
    public class clsArquivo_Dominio
    {

        #region "Delegate"
        /// <summary>
        /// Progress signature: the notes loop passes the 1-based row position and the row count of
        /// the notes query, while the stage messages pass 0 and 0, which a receiver should read as
        /// no measurable progress.
        /// </summary>
        public delegate void Status_MontaDominioEventHandler(string sMensagem, int iProgresso_Atual, int iProgresso_Total);
        public static event Status_MontaDominioEventHandler Status_MontaDominio;
        /// <summary>
        /// Raises the progress event only when at least one handler is attached, so running without
        /// a subscriber costs nothing and never fails here.
        /// </summary>
        protected static void OnMudanca_StatusEvent(string sMensagem, int iProgresso_Atual, int iProgresso_Total)
        {
            if (Status_MontaDominio != null)
                Status_MontaDominio(sMensagem, iProgresso_Atual, iProgresso_Total);
        }

        /// <summary>
        /// Log signature: sStatus is AVISO, OK or DIFERENÇA in this file; sNotaFiscal carries the
        /// note number, except for the number-filter warning, which passes the raw filter text the
        /// user typed.
        /// </summary>
        public delegate void Status_LogDominioEventHandler(string sStatus, string sNotaFiscal, string sMensagem);
        public static event Status_LogDominioEventHandler Status_LogDominio;
        protected static void OnLog_StatusEvent(string sStatus, string sNotaFiscal, string sMensagem)
        {
            // Same rule as the progress raiser: with no subscriber the message is simply dropped.
            Status_LogDominio?.Invoke(sStatus, sNotaFiscal, sMensagem);
        }

        // Lê o XML da nota; devolve null se deu certo ou a exceção do erro.
        public delegate Exception Pegar_XML_Nota_Terceiros_Handler(ConexaoSqlClient objConexao, int iFiin_ID, out string sConteudo_XML);
        #endregion

        #region "Funcões Públicas"
        /// <summary>
        /// Fills objDominio in place for one branch and period. The stages run in a fixed order:
        /// the header inscription first, then the single notes pass that appends all other
        /// registrations. Exceptions raised in the notes pass are not caught here; they reach the
        /// caller with objDominio already holding what was added before the failure. sNumeroNota
        /// narrows the run to listed notes, and the five flags drop notes by model or by import
        /// CFOP.
        /// </summary>
        public static void Montar_Blocos(ConexaoSqlClient objConexao, BLC_Dominio objDominio, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final,
            bool incluirLancamentosContabeis, string sNumeroNota, Pegar_XML_Nota_Terceiros_Handler fnPegar_XML_Nota = null,
            bool bProcessar_NFe = true, bool bProcessar_CTe = true, bool bProcessar_NFSe = true, bool bProcessar_Outros = true, bool bProcessar_Importacao = true)
        {
            decimal valor_produtos = 0;
            decimal valor_frete = 0;
            decimal valor_seguro = 0;
            decimal valor_despesas = 0;

            OnMudanca_StatusEvent("Gerando Bloco 0000 - Abertura do Arquivo", 0, 0);
            Monta_Reg_0000(objConexao, objDominio, objFilialEspecifica, dData_Inicio, dData_Final);

            OnMudanca_StatusEvent("Gerando Bloco 00020 - Abertura do Arquivo", 0, 0);
            Monta_Reg_0020(objConexao, objDominio, objFilialEspecifica, dData_Inicio, dData_Final);

            OnMudanca_StatusEvent("Gerando Bloco 00020 - Abertura do Arquivo", 0, 0);
            // Every note-level registration, including the participants announced by the stage
            // messages, is built inside this call; the filters and the XML callback pass through
            // unchanged.
            clsIDominio_Nota_Terceiros(objConexao, objDominio, objFilialEspecifica, dData_Inicio, dData_Final, incluirLancamentosContabeis, sNumeroNota, fnPegar_XML_Nota,
                bProcessar_NFe, bProcessar_CTe, bProcessar_NFSe, bProcessar_Outros, bProcessar_Importacao);

            OnMudanca_StatusEvent("Gerando Bloco 00020 - Abertura do Arquivo", 0, 0);
        }

        /// <summary>
        /// Adds one accounting entry (1300) to a finished 1000. The debit and credit accounts and
        /// the history code come from the accumulator-account mapping matched by the 1000's CFOP
        /// and accumulator code; when nothing matches, the 1000 stays without entries and nothing
        /// is logged. When the note has a payable, the entry is split over that payable's cost
        /// centres as 1310 children. Any exception is written to debug output only, so a failure
        /// also leaves the 1000 without entries.
        /// </summary>
        private static void CriarLancamentosContabeis(ConexaoSqlClient objConexao, Blocos_Entrada.Registro_1000 objRegistro_1000, 
            clsNota_Fiscal_Terceiros objNotaFiscal, clsFilial objFilialEspecifica, string topa_pkey)
        {
            try
            {
                var sql = new System.Text.StringBuilder();
                sql.Append("SELECT ");
                sql.Append("    doacc_conta_debito, ");
                sql.Append("    doacc_conta_credito, ");
                sql.Append("    doacc_codigo_historico ");
                sql.Append("FROM Dominio_Acumulador ");
                sql.Append("INNER JOIN Dominio_Acumulador_Conta ON doac_doacc_id = doacc_id ");
                sql.Append($"WHERE doac_cfop = {objRegistro_1000.CFOP} ");
                sql.Append($"AND doacc_codigo_acumulador = {objRegistro_1000.Codigo_Acumulador} ");
                sql.Append("AND doac_empresa = 441");

                var ds = objConexao.Carregar_DataSet(sql.ToString());

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching mapping row is read; further rows for the same CFOP
                    // and accumulator are ignored.
                    DataRow row = ds.Tables[0].Rows[0];

                    int contaDebito = Convert.ToInt32(row["doacc_conta_debito"]);
                    int contaCredito = Convert.ToInt32(row["doacc_conta_credito"]);
                    int codigoHistorico = Convert.ToInt32(row["doacc_codigo_historico"]);

                    // The amount is the 1000's book value as it stands when this runs, which is
                    // after the group's discount recomputation, so the entry matches the final
                    // Valor_Contabil.
                    var registro1300 = new Blocos_Entrada.Registro_1300
                    {
                        Data_Lancamento = objNotaFiscal.Data_Entrada,
                        Conta_Contabil_Debito = contaDebito,
                        Conta_Contabil_Credito = contaCredito,
                        Valor_Lancamento = objRegistro_1000.Valor_Contabil,
                        Codigo_Historico_Contabil = codigoHistorico,
                        Descricao_Historico_Contabil = $"NF {objNotaFiscal.Numero} - {objNotaFiscal.Emitente.Emitente_Fantasia}",
                        Usuario = string.Empty,
                        Codigo_Filial = 441
                    };

                    #region Centro de Custos
                    // topa_pkey is the single payable key chosen for the note by the notes query;
                    // an empty key skips the split and leaves a 1300 without cost centres.
                    if (!string.IsNullOrEmpty(topa_pkey))
                    {
                        sql = new StringBuilder();
                        sql.Append("SELECT ");
                        sql.Append("    acco_codigo_resumido, ");
                        sql.Append("    toac_percent ");
                        sql.Append("FROM Account_ToPay_Account ");
                        sql.Append("INNER JOIN Account ON toac_acco_fkey = acco_pkey ");
                        sql.Append($"WHERE toac_topa_fkey = '{Escapar_SQL(topa_pkey)}'");

                        var dsCC = objConexao.Carregar_DataSet(sql.ToString());

                        if (dsCC.Tables.Count > 0 && dsCC.Tables[0].Rows.Count > 0)
                        {
                            // A null book value becomes 0 here, so every split amount is then 0 as
                            // well.
                            decimal valorTotal = objRegistro_1000.Valor_Contabil.GetValueOrDefault();

                            foreach (DataRow rowCC in dsCC.Tables[0].Rows)
                            {
                                string centroCustosReduzido = rowCC["acco_codigo_resumido"].ToString();
                                decimal percentual = Convert.ToDecimal(rowCC["toac_percent"]);

                                // Rows with an empty short code are skipped and the remaining
                                // percentages are used as stored, not rescaled. A book value of
                                // 280 with rows at 60 and 40 percent gives 168 and 112; if the 40
                                // percent row had no code, only 168 would be split out of the 280.
                                if (!string.IsNullOrEmpty(centroCustosReduzido))
                                {
                                    // toac_percent is read as a percentage from 0 to 100, hence
                                    // the division by 100 before applying it.
                                    decimal valorRateio = (valorTotal * (percentual / 100));

                                    // Convert.ToInt32 on the short code throws for non-numeric
                                    // text; the catch below then drops the whole 1300, because it
                                    // is attached to the 1000 only after this loop finishes.
                                    var registro1310 = new Blocos_Entrada.Registro_1310
                                    {
                                        Codigo_Centro_Custos_Debito = Convert.ToInt32(centroCustosReduzido),
                                        Codigo_Centro_Custos_Credito = null,
                                        Valor_Rateio = valorRateio
                                    };

                                    registro1300.Registros_1310.Add(registro1310);

                                    System.Diagnostics.Debug.WriteLine(
                                        $"  └─ Centro Custos {centroCustosReduzido}: {percentual}% = R$ {valorRateio:N2}");
                                }
                            }
                        }
                    }
                    #endregion

                    // Attached last, so the 1000 receives either a complete entry with all its
                    // splits or nothing at all.
                    objRegistro_1000.Registros_1300.Add(registro1300);

                    System.Diagnostics.Debug.WriteLine(
                        $"✓ Lançamento contábil criado - NF:{objNotaFiscal.Numero} - CFOP:{objRegistro_1000.CFOP} - Valor: R$ {objRegistro_1000.Valor_Contabil:N2}");
                }
            }
            catch (Exception ex)
            {
                // Swallowed: the export goes on with the next group and the caller sees no error
                // for this note.
                System.Diagnostics.Debug.WriteLine("Erro ao criar lançamentos contábeis: " + ex.Message);
            }
        }
        #endregion

        #region "Funcões Privadas"
        /// <summary>
        /// Fills only the company inscription of the header, taken from the branch CNPJ.
        /// </summary>
        private static void Monta_Reg_0000(ConexaoSqlClient objConexao, BLC_Dominio objDominio, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final)
        {
            OnMudanca_StatusEvent("Gerando Registro 0", 0, 0);

            OnMudanca_StatusEvent("Gerando Registro 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);
            objDominio.Registro_0000.Inscricao_Empresa = objFilialEspecifica.CNPJ;
        }

        /// <summary>
        /// Only reports status; no 0020 record is created here, since participants are added by the
        /// notes pass as each new participant code appears.
        /// </summary>
        private static void Monta_Reg_0020(ConexaoSqlClient objConexao, BLC_Dominio objDominio, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final)
        {
            OnMudanca_StatusEvent("Gerando Registro 0", 0, 0);

            OnMudanca_StatusEvent("Gerando Registro 0 - Abertura do Arquivo Digital e Identificação da entidade", 0, 0);
        }

        // Valor para dentro de um texto SQL entre aspas simples.
        private static string Escapar_SQL(object oValor)
        {
            // Doubles every single quote so the value stays inside one quoted SQL literal: D'OESTE
            // becomes D''OESTE. A null argument becomes an empty string through Convert.ToString,
            // which yields an empty literal rather than NULL.
            return Convert.ToString(oValor)?.Replace("'", "''");
        }

        // Converte o texto do XML; null se o valor não vier ou não for número.
        private static decimal? Ler_Decimal(string s)
        {
            // Parses with the invariant culture and NumberStyles.Any, so XML text such as 1234.56
            // reads as 1234.56 on any machine culture; null, empty or non-numeric text gives null
            // instead of 0, which lets callers tell an absent value from a zero one.
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var v) ? (decimal?)v : null;
        }
        private static int? Ler_Inteiro(string s)
        {
            // Plain integer parse in the current culture: 2 gives 2, while 2.0, blank or null give
            // null.
            return int.TryParse(s, out var v) ? (int?)v : null;
        }

        /// <summary>
        /// Running totals for one tax at one rate inside a single CFOP group, built by
        /// AcumularImposto and turned into one 1020 each. CFOP, Aliquota_Interestadual and CST_ICMS
        /// are fixed by the first item that opened the entry; later items only add to the sums and
        /// descriptions.
        /// </summary>
        public class ImpostoAcumulado
        {
            public Blocos_Entrada.Registro_1020.CodigoImposto TipoImposto { get; set; }
            public decimal Aliquota { get; set; }
            public decimal BaseCalculo { get; set; }
            public decimal ValorImposto { get; set; }
            public decimal ValorContabil { get; set; }
            /// <summary>
            /// Valor_IPI_Credito sums the credited IPI and Valor_IPI the IPI on the document;
            /// AdicionarRegistro1020Acumulado uses the first for ordinary ICMS lines and the second
            /// for CFOPs 1551 and 1556.
            /// </summary>
            public decimal Valor_IPI_Credito { get; set; }
            public decimal Valor_IPI { get; set; }
            public int CFOP { get; set; }
            public decimal? Aliquota_Interestadual { get; set; }
            public int? CST_ICMS { get; set; }
            public List<string> Descricoes { get; set; } = new List<string>();
        }

        /// <summary>
        /// One CFOP of a note with its items and its share of the note's freight, insurance and
        /// expenses. The grouping key is the CFOP digits as an integer, so 1.102 and 1102 land in
        /// the same group.
        /// </summary>
        public class GrupoCFOP
        {
            public int CFOP { get; set; }
            public decimal ValorTotalProdutos { get; set; }
            /// <summary>
            /// A fraction from 0 to 1, not a percentage: group products divided by the note's
            /// header product total.
            /// </summary>
            public decimal PercentualRateio { get; set; }
            public decimal ValorFrete { get; set; }
            public decimal ValorSeguro { get; set; }
            public decimal ValorDespesas { get; set; }
            public List<clsNota_Fiscal_Terceiros_Item> Itens { get; set; } = new List<clsNota_Fiscal_Terceiros_Item>();
        }

        /// <summary>
        /// Raw CT-e values read from the XML as text; conversions to numbers happen only when they
        /// are copied into the 1000 and 1097, where unparsable text becomes null.
        /// </summary>
        public class DadosFreteCTe
        {
            public string Municipio_Origem_Codigo { get; set; }
            public string Municipio_Origem_Nome { get; set; }
            public string Municipio_Destino_Codigo { get; set; }
            public string Municipio_Destino_Nome { get; set; }
            public int? Modal { get; set; }
            public int? Tomador { get; set; }
            public string Transportadora_Razao_Social { get; set; }
            public string Transportadora_CNPJ { get; set; }
            public string Transportadora_IE { get; set; }
            public string Transportadora_Endereco { get; set; }
            public string Transportadora_Numero { get; set; }
            public string Transportadora_Bairro { get; set; }
            public string Transportadora_Municipio_Codigo { get; set; }
            public string Transportadora_UF { get; set; }
            public string Transportadora_CEP { get; set; }
            public string Placa_1 { get; set; }
            public string UF_Placa_1 { get; set; }
            /// <summary>
            /// Filled from the cargo quantity entries by unit name; each stays null when no
            /// matching entry exists.
            /// </summary>
            public decimal? Quantidade_Volumes { get; set; }
            public decimal? Peso { get; set; }
            public string Especie_Carga { get; set; }
            public string Local_Saida_CNPJ { get; set; }
            public string Local_Saida_UF { get; set; }
            public string Local_Saida_IE { get; set; }
            public string Local_Recebimento_CNPJ { get; set; }
            public string Local_Recebimento_UF { get; set; }
            public string Local_Recebimento_IE { get; set; }
            public string Info_Adicional_Fisco { get; set; }
            /// <summary>
            /// Trimmed, non-blank observation texts in document order; empty when the XML has none.
            /// </summary>
            public List<string> Observacoes_Complementares { get; set; } = new List<string>();
        }
        /// <summary>
        /// Values read from an NFS-e XML. Each amount is null when its element is absent or not a
        /// number, which AdicionarRegistros1020_Servico treats as no retention.
        /// </summary>
        public class DadosServicoNFSe
        {
            public string Descricao_Servico { get; set; }
            /// <summary>
            /// Two-level code built from the first four digits of the national tax code, as NN.NN;
            /// it also forms the -SERV product code.
            /// </summary>
            public string Codigo_Atividade { get; set; }
            public decimal? Base_Calculo_ISS { get; set; }
            public decimal? Aliquota_ISS { get; set; }
            public decimal? Valor_ISS { get; set; }
            public int? Tipo_Retencao_ISS { get; set; }
            public decimal? Valor_Retido_IRRF { get; set; }
            public decimal? Valor_Retido_CSLL { get; set; }
            public decimal? Valor_Retido_INSS { get; set; }
            public decimal? Valor_Retido_PIS { get; set; }
            public decimal? Valor_Retido_COFINS { get; set; }
        }

        // Lê o XML do CT-e (pela função informada ou direto na tabela) e extrai os dados do frete; null se não achar.
        private static DadosFreteCTe ExtrairDadosFrete_CTe(ConexaoSqlClient objConexao, string sFiinPkey, int iFiin_ID, string sNumero_Nota,
            string sCOD_PART, Pegar_XML_Nota_Terceiros_Handler fnPegar_XML_Nota)
        {
            // Gets the XML text in one of two ways: through the caller's callback by numeric note
            // ID, or by reading the XML column of the note row by its key. Either way a missing
            // document yields null, which later gives a 1097 with fixed defaults instead of CT-e
            // data.
            string sConteudo;
            if (fnPegar_XML_Nota != null)
            {
                // The callback reports failure by returning the exception instead of throwing;
                // that is logged as AVISO with the participant code, and the note goes on without
                // CT-e data.
                var ex = fnPegar_XML_Nota(objConexao, iFiin_ID, out sConteudo);
                if (ex != null) { OnLog_StatusEvent("AVISO", sNumero_Nota, $"Fornec: {sCOD_PART} | XML do CT-e não lido. A nota sai sem os dados do CT-e (municípios, transportadora, veículo e carga): {ex.Message}"); return null; }
            }
            else
            {
                var sql = new System.Text.StringBuilder();
                sql.Append("SELECT CAST(fiin_nfe_xml AS nvarchar(max)) AS xml_cte ");
                sql.Append("FROM Fiscal_Document_In ");
                sql.Append($"WHERE fiin_pkey = '{Escapar_SQL(sFiinPkey)}'");
                var ds = objConexao.Carregar_DataSet(sql.ToString());
                // No row or a NULL column returns null without any log message.
                if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["xml_cte"] == DBNull.Value) return null;
                sConteudo = ds.Tables[0].Rows[0]["xml_cte"].ToString();
            }
            // Cheap text check before parsing: an empty column or a document that is not a CT-e,
            // such as an NF-e XML stored in the same column, returns null silently.
            if (string.IsNullOrWhiteSpace(sConteudo) || !sConteudo.Contains("infCte")) return null;

            XNamespace ns = "http://www.portalfiscal.inf.br/cte";
            // Descendants searches at any depth, so the block is found whether the stored XML is
            // the bare CT-e or wrapped in an envelope; only the first block counts.
            // XDocument.Parse throws on malformed XML, and nothing here or in the notes pass
            // catches it, so a damaged XML stops the whole export.
            var infCte = XDocument.Parse(sConteudo).Descendants(ns + "infCte").FirstOrDefault();
            if (infCte == null) return null;

            var ide = infCte.Element(ns + "ide");
            var emit = infCte.Element(ns + "emit");
            var emitEnd = emit?.Element(ns + "enderEmit");
            var rem = infCte.Element(ns + "rem");
            var remEnd = rem?.Element(ns + "enderReme");
            // The receiver block supplies the receiving-location fields; its absence leaves them
            // null.
            var dest = infCte.Element(ns + "receb");
            var destEnd = dest?.Element(ns + "enderReceb");
            var infNorm = infCte.Element(ns + "infCTeNorm");
            var infCarga = infNorm?.Element(ns + "infCarga");
            // Vehicle data exists only under the road modal block, so for other modals Placa_1 and
            // UF_Placa_1 stay null.
            var infModalRodo = infNorm?.Element(ns + "infModal")?.Element(ns + "rodo");
            var veic = infModalRodo?.Element(ns + "veic");
            var imp = infCte.Element(ns + "imp");
            var compl = infCte.Element(ns + "compl");

            // Every element is optional: a missing element or parent yields null through the ?.
            // chain. Modal and Tomador parse as integers and are null when missing; the tomador is
            // read only from the toma3 element, so a tomador given elsewhere leaves Tomador null
            // and the 1097 modality blank.
            var d = new DadosFreteCTe
            {
                Municipio_Origem_Codigo = ide?.Element(ns + "cMunIni")?.Value,
                Municipio_Origem_Nome = ide?.Element(ns + "xMunIni")?.Value,
                Municipio_Destino_Codigo = ide?.Element(ns + "cMunFim")?.Value,
                Municipio_Destino_Nome = ide?.Element(ns + "xMunFim")?.Value,
                Modal = int.TryParse(ide?.Element(ns + "modal")?.Value, out var mod) ? (int?)mod : null,
                Tomador = int.TryParse(ide?.Element(ns + "toma3")?.Element(ns + "toma")?.Value, out var tom) ? (int?)tom : null,
                Transportadora_Razao_Social = emit?.Element(ns + "xNome")?.Value,
                Transportadora_CNPJ = emit?.Element(ns + "CNPJ")?.Value,
                Transportadora_IE = emit?.Element(ns + "IE")?.Value,
                Transportadora_Endereco = emitEnd?.Element(ns + "xLgr")?.Value,
                Transportadora_Numero = emitEnd?.Element(ns + "nro")?.Value,
                Transportadora_Bairro = emitEnd?.Element(ns + "xBairro")?.Value,
                Transportadora_Municipio_Codigo = emitEnd?.Element(ns + "cMun")?.Value,
                Transportadora_UF = emitEnd?.Element(ns + "UF")?.Value,
                Transportadora_CEP = emitEnd?.Element(ns + "CEP")?.Value,
                Placa_1 = veic?.Element(ns + "placa")?.Value,
                UF_Placa_1 = veic?.Element(ns + "UF")?.Value,
                Especie_Carga = infCarga?.Element(ns + "proPred")?.Value,
                Local_Saida_CNPJ = rem?.Element(ns + "CNPJ")?.Value,
                Local_Saida_UF = remEnd?.Element(ns + "UF")?.Value,
                Local_Saida_IE = rem?.Element(ns + "IE")?.Value,
                Local_Recebimento_CNPJ = dest?.Element(ns + "CNPJ")?.Value,
                Local_Recebimento_UF = destEnd?.Element(ns + "UF")?.Value,
                Local_Recebimento_IE = dest?.Element(ns + "IE")?.Value,
                Info_Adicional_Fisco = imp?.Element(ns + "infAdFisco")?.Value
            };

            // QtdCarga vem em decimal (ex.: 5.0000); o volume é convertido para inteiro ao gravar o 1097.
            foreach (var inf in infCarga?.Elements(ns + "infQ") ?? Enumerable.Empty<XElement>())
            {
                // Unit names are upper-cased and matched by substring: PESO BRUTO counts as
                // weight, VOLUMES as volumes. A later entry of the same kind overwrites an earlier
                // one, and an unparsable quantity becomes 0 because TryParse leaves its default.
                // For example tpMed PESO BRUTO with qCarga 1250.5000 sets Peso to 1250.5.
                var unidade = inf.Element(ns + "tpMed")?.Value?.ToUpper() ?? "";
                decimal.TryParse(inf.Element(ns + "qCarga")?.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var qtd);
                if (unidade.Contains("VOLUME")) d.Quantidade_Volumes = qtd;
                else if (unidade.Contains("PESO")) d.Peso = qtd;
            }

            // Observações Complementares → vão para o Registro 1010 com código 2.
            foreach (var obs in compl?.Elements(ns + "ObsCont") ?? Enumerable.Empty<XElement>())
            {
                // Blank texts are skipped; the rest are trimmed before becoming 1010 lines.
                var txt = obs.Element(ns + "xTexto")?.Value;
                if (!string.IsNullOrWhiteSpace(txt))
                    d.Observacoes_Complementares.Add(txt.Trim());
            }

            return d;
        }

        // Tomador do CT-e → modalidade e responsável pelo frete do 1097
        private static (Blocos_Entrada.Registro_1097.ModalidadeFrete?, Blocos_Entrada.Registro_1097.FretePorConta?) DeterminarModalidadeFrete_CTe(int? iTomador)
        {
            // Only tomador codes 0 and 3 map to a modality and payer; any other code, and null,
            // returns two nulls, leaving both 1097 fields blank.
            switch (iTomador)
            {
                case 0: return (Blocos_Entrada.Registro_1097.ModalidadeFrete.FOB, Blocos_Entrada.Registro_1097.FretePorConta.REMETENTE);
                case 3: return (Blocos_Entrada.Registro_1097.ModalidadeFrete.CIF, Blocos_Entrada.Registro_1097.FretePorConta.DESTINATARIO);
                default: return (null, null);
            }
        }

        // Modal do CT-e (1=rodoviário, 2=aéreo, 3=aquaviário, 4=ferroviário, 5=dutoviário) → modalidade de transporte do 1097
        private static Blocos_Entrada.Registro_1097.ModalidadeTransporte? ConverterModal_CTe(int? iModalCTe)
        {
            // Unlike the tomador mapping, an unknown or missing modal never gives null: it falls
            // to OUTROS. Code 3 maps to the MARITIMO member.
            switch (iModalCTe)
            {
                case 1: return Blocos_Entrada.Registro_1097.ModalidadeTransporte.RODOVIARIO;
                case 2: return Blocos_Entrada.Registro_1097.ModalidadeTransporte.AEREO;
                case 3: return Blocos_Entrada.Registro_1097.ModalidadeTransporte.MARITIMO;
                case 4: return Blocos_Entrada.Registro_1097.ModalidadeTransporte.FERROVIARIO;
                case 5: return Blocos_Entrada.Registro_1097.ModalidadeTransporte.DUTOVIARIO;
                default: return Blocos_Entrada.Registro_1097.ModalidadeTransporte.OUTROS;
            }
        }

        // ── NFS-e (serviço) ──────────────────────────────────────────

        private static DadosServicoNFSe ExtrairDadosServico_NFSe(ConexaoSqlClient objConexao, string sFiinPkey, int iFiin_ID,
            string sNumero_Nota, string sCOD_PART, Pegar_XML_Nota_Terceiros_Handler fnPegar_XML_Nota)
        {
            // Same retrieval rules as the CT-e reader (callback first, otherwise the XML column),
            // with its own warning text; a null result means the note goes out without XML
            // retentions, which Registrar_Log_Servico then reports.
            string sConteudo;
            if (fnPegar_XML_Nota != null)
            {
                var ex = fnPegar_XML_Nota(objConexao, iFiin_ID, out sConteudo);
                if (ex != null) { OnLog_StatusEvent("AVISO", sNumero_Nota, $"Fornec: {sCOD_PART} | XML da NFS-e não lido. A nota sai sem os dados de retenção do XML (IRRF/CRF/INSS/ISS): {ex.Message}"); return null; }
            }
            else
            {
                var sql = new System.Text.StringBuilder();
                sql.Append("SELECT CAST(fiin_nfe_xml AS nvarchar(max)) AS xml_nfse ");
                sql.Append("FROM Fiscal_Document_In ");
                sql.Append($"WHERE fiin_pkey = '{Escapar_SQL(sFiinPkey)}'");
                var ds = objConexao.Carregar_DataSet(sql.ToString());
                if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["xml_nfse"] == DBNull.Value) return null;
                sConteudo = ds.Tables[0].Rows[0]["xml_nfse"].ToString();
            }
            // Content without the infNFSe marker, such as an empty column or any other XML,
            // returns null without a log.
            if (string.IsNullOrWhiteSpace(sConteudo) || !sConteudo.Contains("infNFSe")) return null;

            XNamespace ns = "http://www.sped.fazenda.gov.br/nfse";
            // Parsing errors are not caught here and end the export, as in the CT-e reader.
            var infNFSe = XDocument.Parse(sConteudo).Descendants(ns + "infNFSe").FirstOrDefault();
            if (infNFSe == null) return null;

            // The outer values block gives the ISS actually applied; the federal retentions and
            // the ISS retention type come from the DPS declaration nested inside the note.
            var vValores = infNFSe.Element(ns + "valores");
            var infDPS = infNFSe.Element(ns + "DPS")?.Element(ns + "infDPS");
            var trib = infDPS?.Element(ns + "valores")?.Element(ns + "trib");
            var tribMun = trib?.Element(ns + "tribMun");
            var tribFed = trib?.Element(ns + "tribFed");
            var cServ = infDPS?.Element(ns + "serv")?.Element(ns + "cServ");

            string cTribNac = cServ?.Element(ns + "cTribNac")?.Value;
            // Builds NN.NN from the first four digits: a code 010701 gives 01.07. A blank code or
            // one shorter than four characters leaves the activity null, which keeps the item's
            // own product code and skips the activity observation.
            string codigoAtividade = (!string.IsNullOrWhiteSpace(cTribNac) && cTribNac.Length >= 4)
                ? $"{cTribNac.Substring(0, 2)}.{cTribNac.Substring(2, 2)}" : null;

            // Each amount goes through Ler_Decimal, so a missing element is null rather than 0;
            // the retained social security amount is read from the vRetCP element.
            return new DadosServicoNFSe
            {
                Descricao_Servico   = infNFSe.Element(ns + "xTribNac")?.Value,
                Codigo_Atividade    = codigoAtividade,
                Base_Calculo_ISS    = Ler_Decimal(vValores?.Element(ns + "vBC")?.Value),
                Aliquota_ISS        = Ler_Decimal(vValores?.Element(ns + "pAliqAplic")?.Value),
                Valor_ISS           = Ler_Decimal(vValores?.Element(ns + "vISSQN")?.Value),
                Tipo_Retencao_ISS   = Ler_Inteiro(tribMun?.Element(ns + "tpRetISSQN")?.Value),
                Valor_Retido_IRRF   = Ler_Decimal(tribFed?.Element(ns + "vRetIRRF")?.Value),
                Valor_Retido_CSLL   = Ler_Decimal(tribFed?.Element(ns + "vRetCSLL")?.Value),
                Valor_Retido_INSS   = Ler_Decimal(tribFed?.Element(ns + "vRetCP")?.Value),
                Valor_Retido_PIS    = Ler_Decimal(tribFed?.Element(ns + "vRetPIS")?.Value),
                Valor_Retido_COFINS = Ler_Decimal(tribFed?.Element(ns + "vRetCOFINS")?.Value)
            };
        }

        /// <summary>
        /// Coarse model class used for the bProcessar_* filters, the choice between service log and
        /// ICMS/IPI checks, and the suffix listing.
        /// </summary>
        public enum eModelo_Processamento { NFe, CTe, NFSe, Outros }
        /// <summary>
        /// Matched exactly after trimming, so 055 or 1b fall through to Outros. These lists are
        /// separate from the SQL CASE that labels notes: model 21, for instance, counts as Outros
        /// here but as SERVICOS in the query, so it follows the bProcessar_Outros flag while being
        /// processed as a service.
        /// </summary>
        private static readonly string[] arrModelo_NFe = { "1", "01", "1B", "4", "04", "55", "65" };
        private static readonly string[] arrModelo_CTe = { "7", "07", "8", "08", "08B", "09", "10", "11", "26", "27", "57", "67" };
        private static readonly string[] arrModelo_NFSe = { "3", "03", "3A", "3B", "SV" };

        /// <summary>
        /// Checks the lists in order NFe, CTe, NFSe; null becomes an empty string and falls to
        /// Outros.
        /// </summary>
        public static eModelo_Processamento Classificar_Modelo_Processamento(string sFimo)
        {
            string modelo = (sFimo ?? string.Empty).Trim();
            if (arrModelo_NFe.Contains(modelo)) return eModelo_Processamento.NFe;
            if (arrModelo_CTe.Contains(modelo)) return eModelo_Processamento.CTe;
            if (arrModelo_NFSe.Contains(modelo)) return eModelo_Processamento.NFSe;
            return eModelo_Processamento.Outros;
        }

        /// <summary>
        /// Numeric text of a CST to int: 00 gives 0, 040 gives 40; null or non-numeric text gives
        /// null, which leaves the CST field empty.
        /// </summary>
        private static int? Converter_CST(string sID)
        {
            return int.TryParse(sID, out int cst) ? (int?)cst : null;
        }

        /// <summary>
        /// Collection codes for the retained IRRF, CRF and INSS lines; every other tax, including
        /// retained PIS, COFINS and ISS, gets an empty code.
        /// </summary>
        private static string ObterCodigoRecolhimento_Servico(Blocos_Entrada.Registro_1020.CodigoImposto codigoImposto)
        {
            switch (codigoImposto)
            {
                case Blocos_Entrada.Registro_1020.CodigoImposto.IRRF: return "170806";
                case Blocos_Entrada.Registro_1020.CodigoImposto.CRF: return "595207";
                case Blocos_Entrada.Registro_1020.CodigoImposto.INSS_RETIDO: return "2631";
                default: return "";
            }
        }

        // Gera os 1020 das retenções de serviço informadas no XML da NFS-e; o ISS só entra quando retido pelo tomador (tpRetISSQN = 2).
        private static void AdicionarRegistros1020_Servico(Blocos_Entrada.Registro_1000 objRegistro_1000, DadosServicoNFSe objDadosServicoNFSe)
        {
            // One base for every retention: the ISS base from the XML, or 0 when absent, which
            // also becomes each line's book value.
            decimal baseCalculo = objDadosServicoNFSe.Base_Calculo_ISS ?? 0;

            // Local helper that captures baseCalculo and the 1000, so every retention line shares
            // them.
            void Adicionar_Retencao(Blocos_Entrada.Registro_1020.CodigoImposto codigoImposto, decimal? valorRetido, decimal? aliquotaPronta)
            {
                // A missing or zero retention adds nothing, so the 1000 carries only retentions
                // actually withheld.
                if (!valorRetido.HasValue || valorRetido.Value == 0) return;
                // The rate comes ready only for ISS; otherwise it is derived and rounded to two
                // places: 15.00 retained on a base of 1000 gives 1.50. With no base the rate is 0
                // while the retained value is still written.
                decimal aliquota = aliquotaPronta ?? (baseCalculo > 0 ? Math.Round(valorRetido.Value / baseCalculo * 100, 2) : 0);
                objRegistro_1000.Registros_1020.Add(new Blocos_Entrada.Registro_1020
                {
                    Codigo_Imposto = codigoImposto,
                    Percentual_Reducao_Base_Calculo = 0,
                    Base_Calculo = baseCalculo,
                    Aliquota = aliquota,
                    Valor_Imposto = valorRetido.Value,
                    Valor_Contabil = baseCalculo,
                    Valor_Substituicao_Tributaria = 0,
                    Codigo_Recolhimento_Imposto = ObterCodigoRecolhimento_Servico(codigoImposto),
                    Descricao = "",
                    Valor_Outras = 0,
                    Valor_IPI = 0,
                    Valor_Isentas = 0
                });
            }

            Adicionar_Retencao(Blocos_Entrada.Registro_1020.CodigoImposto.IRRF, objDadosServicoNFSe.Valor_Retido_IRRF, null);
            // The CRF line takes only the CSLL amount; PIS and COFINS retentions get their own
            // lines below.
            Adicionar_Retencao(Blocos_Entrada.Registro_1020.CodigoImposto.CRF, objDadosServicoNFSe.Valor_Retido_CSLL, null);
            Adicionar_Retencao(Blocos_Entrada.Registro_1020.CodigoImposto.INSS_RETIDO, objDadosServicoNFSe.Valor_Retido_INSS, null);
            Adicionar_Retencao(Blocos_Entrada.Registro_1020.CodigoImposto.PIS_Retido, objDadosServicoNFSe.Valor_Retido_PIS, null);
            Adicionar_Retencao(Blocos_Entrada.Registro_1020.CodigoImposto.COFINS_Retido, objDadosServicoNFSe.Valor_Retido_COFINS, null);
            // Tipo_Retencao_ISS is compared to 2 exactly; null or any other code leaves ISS out
            // even when a value is present.
            if (objDadosServicoNFSe.Tipo_Retencao_ISS == 2)
                Adicionar_Retencao(Blocos_Entrada.Registro_1020.CodigoImposto.ISS_Retido, objDadosServicoNFSe.Valor_ISS, objDadosServicoNFSe.Aliquota_ISS);
        }

        /// <summary>
        /// Reads every note of the branch entered in the period in one query and processes them row
        /// by row. For each kept note it loads the full note object, derives the participant code,
        /// reads CT-e or NFS-e XML when the SQL label asks for it, adds catalogue records not yet
        /// present, then splits the items by CFOP and builds one complete 1000 per group. Catalogue
        /// records are deduplicated across the whole export, so the first note that mentions a code
        /// decides its data.
        /// </summary>
        private static void clsIDominio_Nota_Terceiros(ConexaoSqlClient objConexao, BLC_Dominio objDominio, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool incluirLancamentosContabeis, string sNumeroNota, Pegar_XML_Nota_Terceiros_Handler fnPegar_XML_Nota,
            bool bProcessar_NFe = true, bool bProcessar_CTe = true, bool bProcessar_NFSe = true, bool bProcessar_Outros = true, bool bProcessar_Importacao = true)
        {
            DataSet ds;
            StringBuilder sql = new StringBuilder();
            string sNota = string.Empty;
            int iCont = 0;
            EFD_ICMS_IPI objEFD_ICMS_IPI = new EFD_ICMS_IPI();

            OnMudanca_StatusEvent("Gerando Bloco 0020 - Cadastro de Fornecedores", 0, 0);
            OnMudanca_StatusEvent("Gerando Bloco - Notas de Terceiros", 0, 0);
            sql = new System.Text.StringBuilder();
            sql.Append("SELECT fiin_fimo_fkey, ");

            #region Classificando nota
            // The label from this CASE is the sTipoNota that steers the branches below; only
            // SERVICOS and TRANSPORTE change the processing, every other label is handled like
            // goods. The WHEN clauses are tried in order, so model 28, listed under both SERVICOS
            // and CONTA_CONSUMO, is labelled SERVICOS.
            sql.Append("CASE ");
            sql.Append("WHEN fiin_fimo_fkey IN('1', '01', '1B', '4', '04', '55', '65') THEN 'MERCADORIAS' ");
            sql.Append("WHEN fiin_fimo_fkey IN('3', '03', '3A', '3B', '21', '22', 'SV', '28') THEN 'SERVICOS'  ");
            sql.Append("WHEN fiin_fimo_fkey IN('7', '07', '8', '08', '08B', '09', '10', '11', '26', '27', '57', '67') THEN 'TRANSPORTE' ");
            sql.Append("WHEN fiin_fimo_fkey IN('13', '14', '15', '16', '31') THEN 'BILHETE_PASSAGEM' ");
            sql.Append("WHEN fiin_fimo_fkey IN('6', '06', '28', '29') THEN 'CONTA_CONSUMO' ");
            sql.Append("WHEN fiin_fimo_fkey IN('17', '18', '20', '23', '24', '25', '30') THEN 'OUTROS_DOCUMENTOS' ");
            sql.Append("ELSE 'NAO_IDENTIFICADO' ");
            sql.Append("END AS Tipo_Nota_Fiscal, ");
            #endregion

            sql.Append("    dist_stat, cust_stat, fiin_code, topa_pkey, fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
            sql.Append("    dist_code, dist_upda_date, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
            sql.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
            sql.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
            sql.Append("    fiin_tax4_valu, fiin_tax2_valu, fiin_frete_embutido, dist_docu_01, cust_docu_01, ");
            sql.Append("    cafl_code, cafl_desc, cafl_classificacao, cafl_conta_contabil, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_PIS, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_COFINS, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS_Base, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_ICMS, ");
            sql.Append("    ISNULL((SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey), 0) AS Credito_IPI ");
            sql.Append("FROM Fiscal_Document_In ");
            sql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            sql.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
            // Collapses a note's payables into one row: each column is the MAX over them, so
            // topa_pkey is the greatest payable key and each cash-flow column is its own maximum.
            // The LEFT JOIN keeps notes with no payable, with all these columns NULL.
            sql.Append("LEFT JOIN (SELECT topa_fiin_fkey, Max(topa_pkey) as topa_pkey , MAX(cafl_code) AS cafl_code, MAX(cafl_desc) AS cafl_desc, MAX(cafl_classificacao) AS cafl_classificacao, MAX(cafl_conta_contabil) AS cafl_conta_contabil FROM Account_ToPay INNER JOIN Cash_Flow ON topa_cafl_fkey = cafl_pkey  WHERE NOT topa_fiin_fkey IS NULL GROUP BY topa_fiin_fkey ) AS X_Fiin_Topa ON fiin_pkey = topa_fiin_fkey ");
            // Filters on the entry date, covering whole days from 00:00:00 of the first to
            // 23:59:59 of the last.
            sql.Append($"WHERE fiin_in___date BETWEEN '{dData_Inicio.ToString("yyyy-MM-dd 00:00:00")}' AND '{dData_Final.ToString("yyyy-MM-dd 23:59:59")}'");
            // Keeps a note when either the distributor or the customer is not EX. With no
            // customer, cust_stat is NULL and that comparison is unknown, so the distributor
            // status alone decides.
            sql.Append("    AND (dist_stat<>'EX' or cust_stat<>'EX') ");
            if (!string.IsNullOrEmpty(sNumeroNota))
            {
                // Aceita mais de uma NF, separadas por vírgula, ponto e vírgula ou espaço.
                var sNotasFiltro = sNumeroNota.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => new string(s.Where(char.IsDigit).ToArray()))
                    .Where(s => s.Length > 0)
                    .Select(s => Texto.Preencher_Zeros(s, 10))
                    .Distinct().ToList();
                // The typed numbers are split on comma, semicolon or space, reduced to their
                // digits, emptied tokens dropped, passed through Texto.Preencher_Zeros with length
                // 10 and deduplicated. For example 123, 45;abc 7-8 yields 123, 45 and 78 before
                // padding; abc disappears.
                if (sNotasFiltro.Count > 0)
                {
                    sql.Append($"    AND fiin_code IN ('{string.Join("','", sNotasFiltro)}')");
                }
                else
                {
                    // Texto preenchido que não virou nenhum número válido: não pode cair silencioso na exportação do lote inteiro.
                    sql.Append("    AND 1 = 0");
                    OnLog_StatusEvent("AVISO", sNumeroNota, "NF específica sem nenhum número válido. Nenhuma nota de terceiros foi processada.");
                }
            }
            // The branch filter is applied on every run, with or without the number filter.
            sql.Append($"    AND fiin_site = '{Escapar_SQL(objFilialEspecifica.ID)}'");
            // All rows are loaded at once; the loop below then works row by row with its own extra
            // queries per note.
            ds = objConexao.Carregar_DataSet(sql.ToString());

            iCont = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The SQL label, not the model arrays, decides the services and transport branches
                // for this note.
                string sTipoNota = dr["Tipo_Nota_Fiscal"].ToString();
                // The counter advances for every row, including rows the filters below skip, so
                // the reported position reaches the total.
                OnMudanca_StatusEvent("Gerando Bloco C - Notas de Terceiros (0020, 0021 , 0030)", ++iCont, ds.Tables[0].Rows.Count);

                // Modelo do documento, para filtrar o que deve ser processado.
                var modeloDocumento = Classificar_Modelo_Processamento(dr["fiin_fimo_fkey"].ToString());
                // Model filter by the array classification; a skipped note adds nothing at all,
                // not even its participant.
                if ((modeloDocumento == eModelo_Processamento.NFe && !bProcessar_NFe)
                    || (modeloDocumento == eModelo_Processamento.CTe && !bProcessar_CTe)
                    || (modeloDocumento == eModelo_Processamento.NFSe && !bProcessar_NFSe)
                    || (modeloDocumento == eModelo_Processamento.Outros && !bProcessar_Outros))
                    continue;

                // Loads the note object whose items, emitter, payables and references are used
                // below; the import filter needs those items, which is why it follows this load
                // instead of sitting with the model filter.
                var objNotaFiscalTerceiro = new clsNota_Fiscal_Terceiros(null, objConexao);
                objNotaFiscalTerceiro.Pkey = dr["fiin_pkey"].ToString();
                objNotaFiscalTerceiro.Carregar();

                // An import note (an item with an entry CFOP from abroad, 3.xxx) is left out when imports are not processed.
                if (!bProcessar_Importacao && objNotaFiscalTerceiro.Itens_Nota.Any(i => Texto.Pegar_Numeros(i.CFOPP?.ID ?? string.Empty).StartsWith("3")))
                    continue;

                #region Dados básicos do parceiro
                string sRegistro_0020_COD_PART = string.Empty;
                string sTipoParticipante = string.Empty;
                // The participant code keys the 0020 deduplication, the 1000 supplier inscription
                // and the log lines. A note with a customer uses the customer's document,
                // otherwise the distributor's; a blank document falls back to a prefix and the
                // internal code, so a distributor without CNPJ and code 57 becomes FOR57.
                if (dr["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    sRegistro_0020_COD_PART = Documentos.Limpar_CNPJ_CPF(dr["dist_docu_01"].ToString());
                    if (sRegistro_0020_COD_PART == "")
                        sRegistro_0020_COD_PART = "FOR" + dr["dist_code"].ToString();
                    sTipoParticipante = "F";
                }
                else
                {
                    sRegistro_0020_COD_PART = Documentos.Limpar_CNPJ_CPF(dr["cust_docu_01"].ToString());
                    if (sRegistro_0020_COD_PART == "")
                        sRegistro_0020_COD_PART = "CLI" + dr["cust_code"].ToString();
                    sTipoParticipante = "C";
                }

                // CT-e lê os dados do XML da nota (coluna fiin_nfe_xml)
                DadosFreteCTe objDadosFreteCTe = sTipoNota == "TRANSPORTE"
                    ? ExtrairDadosFrete_CTe(objConexao, dr["fiin_pkey"].ToString(), objNotaFiscalTerceiro.ID, objNotaFiscalTerceiro.Numero.ToString(), sRegistro_0020_COD_PART, fnPegar_XML_Nota) : null;
                // NFS-e de serviço — do XML da nota extrai os impostos retidos (reg. 1020)
                DadosServicoNFSe objDadosServicoNFSe = sTipoNota == "SERVICOS"
                    ? ExtrairDadosServico_NFSe(objConexao, dr["fiin_pkey"].ToString(), objNotaFiscalTerceiro.ID, objNotaFiscalTerceiro.Numero.ToString(), sRegistro_0020_COD_PART, fnPegar_XML_Nota) : null;

                // A participant is written once per export: the first note carrying its code
                // decides its data, its 0030 and its change history, and later notes only reuse
                // the code. The XML above is still read for every note, whether the participant is
                // new or not.
                if (!objDominio.Registro_0000.Existe_Registro_0020(sRegistro_0020_COD_PART))
                {
                    #region "Emitente Cliente ou Fornecedor"

                    var objRegistro_0020 = new Blocos_Entrada.Registro_0020();
                    // A customer object is created for both kinds of participant, but loaded only
                    // in the customer branch.
                    clsCliente objCliente = new clsCliente(null, objConexao);
                    objCliente.ID = dr["Cust_Pkey"].ToString();

                    if (Texto.Pegar_Esquerda(sTipoParticipante, 1) == "C")
                    {
                        // If Carregar returns false the record's fields stay unset, but the 0020
                        // is still added further down.
                        if (objCliente.Carregar())
                        {
                            objRegistro_0020.Inscricao = sRegistro_0020_COD_PART;
                            objRegistro_0020.Razao_Social = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objCliente.Razao_Social)).ToUpper();
                            // Without a trade name, the nickname is the first word of the cleaned
                            // corporate name: ALFA COMERCIO LTDA gives ALFA.
                            if (objCliente.Fantasia.Trim().ToString() != "")
                                objRegistro_0020.Apelido = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objCliente.Fantasia)).ToUpper();
                            else
                                objRegistro_0020.Apelido = objRegistro_0020.Razao_Social.Split(' ')[0].Trim().ToString().ToUpper();
                            // The country is filled only when both city and country are loaded;
                            // the customer branch reads Codigo_Dominio while the supplier branch
                            // reads Codigo_BACEN.
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                if (objCliente.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0020.Codigo_Pais = Convert.ToInt32(objCliente.Endereco_Comercial.Cidade.Pais.Codigo_Dominio);
                                }
                            }
                            objRegistro_0020.Inscricao = sRegistro_0020_COD_PART;
                            objRegistro_0020.Inscricao_Estadual = objCliente.IE_RG;
                            if (objCliente.Endereco_Comercial.Cidade != null)
                            {
                                // A customer city without IBGE code gets 999999; a customer with
                                // no city loaded leaves the municipality unset.
                                objRegistro_0020.Codigo_Municipio = string.IsNullOrWhiteSpace(objCliente.Endereco_Comercial?.Cidade?.Codigo_IBGE) ? 999999 : Convert.ToInt32(objCliente.Endereco_Comercial.Cidade.Codigo_IBGE);
                            }
                            objRegistro_0020.Inscricao_Suframa = objCliente.SUFRAMA;
                            objRegistro_0020.Endereco = objCliente.Endereco_Comercial.Logradouro;
                            objRegistro_0020.Numero_Endereco = Texto.Pegar_Numeros(objCliente.Endereco_Comercial.Numero);
                            objRegistro_0020.Complemento = objCliente.Endereco_Comercial.Complemento;
                            objRegistro_0020.Bairro = objCliente.Endereco_Comercial.Bairro;
                            objRegistro_0020.Contribuinte_CPRB = false;
                            objRegistro_0020.CEP = objCliente.Endereco_Comercial.CEP;
                            // ICMS contributor when the state registration is neither blank nor
                            // ISENTO, compared after trimming and upper-casing, so isento with a
                            // trailing space counts as not a contributor.
                            if (objRegistro_0020.Inscricao_Estadual.Trim() != "" && objRegistro_0020.Inscricao_Estadual.Trim().ToUpper() != "ISENTO")
                                objRegistro_0020.Contribuinte_ICMS = true;
                            else
                                objRegistro_0020.Contribuinte_ICMS = false;
                        }
                    }

                    // The supplier branch fills more than the customer one: UF, agricultural flag,
                    // legal nature, tax regime, accounting account and registration date.
                    if (Texto.Pegar_Esquerda(sTipoParticipante, 1) == "F")
                    {
                        clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                        objFornecedor.ID = dr["Dist_Pkey"].ToString();
                        if (objFornecedor.Carregar())
                        {
                            objRegistro_0020.Inscricao = sRegistro_0020_COD_PART;
                            objRegistro_0020.Razao_Social = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objFornecedor.Razao_Social)).ToUpper();
                            if (objFornecedor.Fantasia.Trim().ToString() != "")
                                objRegistro_0020.Apelido = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objFornecedor.Fantasia)).ToUpper();
                            else
                                objRegistro_0020.Apelido = objRegistro_0020.Razao_Social.Split(' ')[0].Trim().ToString().ToUpper();
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                if (objFornecedor.Endereco_Comercial.Cidade.Pais != null)
                                {
                                    objRegistro_0020.Codigo_Pais = Convert.ToInt32(objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN);
                                }
                            }
                            objRegistro_0020.Inscricao = sRegistro_0020_COD_PART;
                            objRegistro_0020.Inscricao_Estadual = objFornecedor.IE_RG;
                            if (objFornecedor.Endereco_Comercial.Cidade != null)
                            {
                                // A supplier city with an empty IBGE code leaves the municipality
                                // unset instead of taking 999999 as the customer branch does.
                                if (objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE != string.Empty)
                                    objRegistro_0020.Codigo_Municipio = Convert.ToInt32(objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE);
                            }
                            objRegistro_0020.Inscricao_Suframa = objFornecedor.SUFRAMA;
                            objRegistro_0020.Endereco = objFornecedor.Endereco_Comercial.Logradouro;
                            objRegistro_0020.Numero_Endereco = Texto.Pegar_Numeros(objFornecedor.Endereco_Comercial.Numero);
                            objRegistro_0020.Complemento = objFornecedor.Endereco_Comercial.Complemento;
                            objRegistro_0020.Bairro = objFornecedor.Endereco_Comercial.Bairro;
                            objRegistro_0020.UF = objFornecedor.Endereco_Comercial.UF;
                            objRegistro_0020.Agropecuario = false;
                            objRegistro_0020.Natureza_Juridica = Blocos_Entrada.Registro_0020.TipoNaturezaJuridica.Empresa_Privada_Nacional;
                            // A Simples Nacional supplier is recorded with the microenterprise
                            // regime; every other supplier gets Normal.
                            if (objFornecedor.Simples_Nacional == true) objRegistro_0020.Regime_Apuracao = Blocos_Entrada.Registro_0020.TipoRegimeApuracao.Microempresa; else objRegistro_0020.Regime_Apuracao = Blocos_Entrada.Registro_0020.TipoRegimeApuracao.Normal;
                            objRegistro_0020.Inscricao_Estadual_ST = "";
                            objRegistro_0020.Conta_Contabil = objFornecedor.Conta_Contabil;
                            // Registration date is the first day of the period's start month; the
                            // 0100 and 0200 records use the same rule.
                            DateTime dtdata_cadastro = new DateTime(Convert.ToDateTime(dData_Inicio).Year, Convert.ToDateTime(dData_Inicio).Month, 1);
                            objRegistro_0020.Data_Cadastro = dtdata_cadastro;
                            objRegistro_0020.Contribuinte_CPRB = false;
                            objRegistro_0020.CEP = objFornecedor.Endereco_Comercial.CEP;
                            if (objRegistro_0020.Inscricao_Estadual.Trim() != "" && objRegistro_0020.Inscricao_Estadual.Trim().ToUpper() != "ISENTO")
                                objRegistro_0020.Contribuinte_ICMS = true;
                            else
                                objRegistro_0020.Contribuinte_ICMS = false;
                        }
                    }

                    // TRANSPORTE — registro 0030
                    if (sTipoNota == "TRANSPORTE")
                    {
                        // A transport note also registers its participant as a carrier. Because
                        // this sits inside the new-participant block, a carrier first met on a
                        // goods note never gets a 0030 from a later CT-e.
                        var objRegistro_0030 = new Blocos_Entrada.Registro_0030();
                        objRegistro_0030.Inscricao = objRegistro_0020.Inscricao;
                        objRegistro_0030.Razao_Social = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objRegistro_0020.Razao_Social));
                        objRegistro_0030.Endereco = objRegistro_0020.Endereco;
                        objRegistro_0030.Codigo_Municipio = objRegistro_0020.Codigo_Municipio.ToString();
                        objRegistro_0030.UF = objRegistro_0020.UF;
                        objRegistro_0030.Inscricao_Estadual = objRegistro_0020.Inscricao_Estadual;
                        objRegistro_0030.Tipo_Inscricao = null; // the layout types only a CAEPF inscription (1); a CNPJ leaves it blank
                        objDominio.Registro_0000.Registros_0030.Add(objRegistro_0030);
                    }
                    objDominio.Registro_0000.Registros_0020.Add(objRegistro_0020);
                    // The change date always comes from the distributor row, also when the
                    // participant is a customer.
                    DateTime dData_Alteracao = Convert.ToDateTime(dr["dist_upda_date"]);
                    // A change date inside the period adds a 0021 for each of the ten fields that
                    // has a non-blank current value; the previous value is written empty.
                    if (dData_Alteracao.Date >= Convert.ToDateTime(dData_Inicio).Date && dData_Alteracao.Date <= Convert.ToDateTime(dData_Final).Date)
                    {
                        var campos = new Blocos_Entrada.Registro_0021.TipoCampoAlterado[]
                        {
                                            Blocos_Entrada.Registro_0021.TipoCampoAlterado.RazaoSocial, Blocos_Entrada.Registro_0021.TipoCampoAlterado.Endereco,
                                            Blocos_Entrada.Registro_0021.TipoCampoAlterado.Complemento, Blocos_Entrada.Registro_0021.TipoCampoAlterado.NumeroEnderecoComercial,
                                            Blocos_Entrada.Registro_0021.TipoCampoAlterado.Bairro, Blocos_Entrada.Registro_0021.TipoCampoAlterado.CodigoMunicipio,
                                            Blocos_Entrada.Registro_0021.TipoCampoAlterado.CodigoPais, Blocos_Entrada.Registro_0021.TipoCampoAlterado.InscricaoEstadual,
                                            Blocos_Entrada.Registro_0021.TipoCampoAlterado.InscricaoSUFRAMA, Blocos_Entrada.Registro_0021.TipoCampoAlterado.InscricaoCNPJCPF
                        };
                        foreach (var campo in campos)
                        {
                            string sValorPosterior = "";
                            switch (campo)
                            {
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.RazaoSocial: sValorPosterior = objRegistro_0020.Razao_Social ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.Endereco: sValorPosterior = objRegistro_0020.Endereco ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.Complemento: sValorPosterior = objRegistro_0020.Complemento ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.NumeroEnderecoComercial: sValorPosterior = objRegistro_0020.Numero_Endereco ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.Bairro: sValorPosterior = objRegistro_0020.Bairro ?? ""; break;
                                // Interpolating a null number gives an empty string, which the
                                // blank check below skips, so a missing municipality or country
                                // adds no 0021.
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.CodigoMunicipio: sValorPosterior = $"{objRegistro_0020.Codigo_Municipio}" ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.CodigoPais: sValorPosterior = $"{objRegistro_0020.Codigo_Pais}" ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.InscricaoEstadual: sValorPosterior = objRegistro_0020.Inscricao_Estadual ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.InscricaoSUFRAMA: sValorPosterior = objRegistro_0020.Inscricao_Suframa ?? ""; break;
                                case Blocos_Entrada.Registro_0021.TipoCampoAlterado.InscricaoCNPJCPF: sValorPosterior = objRegistro_0020.Inscricao ?? ""; break;
                            }
                            if (!string.IsNullOrWhiteSpace(sValorPosterior))
                            {
                                var objRegistro = new Blocos_Entrada.Registro_0021();
                                objRegistro.Data_Alteracao = dData_Alteracao;
                                objRegistro.Campo_Alterado = campo;
                                objRegistro.Valor_Anterior_Alteracao = "";
                                objRegistro.Valor_Posterior_Alteracao = sValorPosterior;
                                objRegistro_0020.Registros_0021.Add(objRegistro);
                            }
                        }
                    }
                    #endregion
                }
                #endregion


                // First pass over the note's items: it only adds catalogue records (0100, 0120,
                // 0200); the per-group 1000 records are built later from the same items.
                foreach (var objNotaItem in objNotaFiscalTerceiro.Itens_Nota)
                {
                    #region regristro 0100
                    // Serviço de NFS-e usa o código e a descrição do serviço do XML.
                    string codigoNota = objNotaItem.Produto.Codigo;
                    string descricaoNota = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objNotaItem.Produto.Descricao));
                    if (sTipoNota == "SERVICOS" && objDadosServicoNFSe != null)
                    {
                        // A service item is catalogued under the activity code with a -SERV
                        // suffix, for example 01.07-SERV, and AdicionarRegistro1030 applies the
                        // same rule, so the item line and the product record carry the same code.
                        // All items of one such note then share that record.
                        if (!string.IsNullOrWhiteSpace(objDadosServicoNFSe.Codigo_Atividade)) codigoNota = objDadosServicoNFSe.Codigo_Atividade + "-SERV";
                        if (!string.IsNullOrWhiteSpace(objDadosServicoNFSe.Descricao_Servico)) descricaoNota = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objDadosServicoNFSe.Descricao_Servico));
                    }
                    // One 0100 per code for the whole export; the first item seen sets its
                    // description, NCM, rates and unit.
                    if (!objDominio.Registro_0000.Existe_Registro_0100(codigoNota))
                    {
                        Blocos_Entrada.Registro_0100 objRegistro_0100 = new Blocos_Entrada.Registro_0100();
                        objRegistro_0100.Codigo_Produto = codigoNota;
                        objRegistro_0100.Descricao_Produto = descricaoNota;
                        objRegistro_0100.Codigo_NBM = "";
                        objRegistro_0100.Codigo_NCM = objNotaItem.Produto.NCM;
                        objRegistro_0100.Codigo_NCM_Exterior = 0;
                        objRegistro_0100.Codigo_Barras = objNotaItem.Produto.Codigo_GTIN;
                        objRegistro_0100.Codigo_Imposto_Importacao = 0;
                        // Default group 11, replaced later when the group's accumulator is found.
                        // That later update looks the record up by Produto.Codigo, so a record
                        // stored under a -SERV code keeps 11.
                        objRegistro_0100.Codigo_Grupo_Produtos = "11";
                        objRegistro_0100.Unidade_Medida = objNotaItem.Unidade_Medida.ID;
                        objRegistro_0100.Unidade_Medida_Inventaria_Diferente = false;
                        objRegistro_0100.Tipo_Produto = Blocos_Entrada.Registro_0100.TipoProduto.Outros;
                        objRegistro_0100.Tipo_Arma_Fogo = null;
                        objRegistro_0100.Descricao_Arma_Fogo = null;
                        objRegistro_0100.Tipo_Medicamento = null;
                        // The CFOP is compared as formatted text with the dot; for these two codes
                        // the ISSQN flag is false even for a service product.
                        if (objNotaItem.CFOPP.ID == "1.124" || objNotaItem.CFOPP.ID == "2.124")
                        {
                            objRegistro_0100.Servico_Tributado_ISSQN = false;
                        }
                        else
                        {
                            if (objNotaItem.Produto.Eh_Servico) objRegistro_0100.Servico_Tributado_ISSQN = true; else objRegistro_0100.Servico_Tributado_ISSQN = false;
                        }
                        objRegistro_0100.Codigo_Chassi_Veiculo = null;
                        objRegistro_0100.Valor_Unitario = 0;
                        objRegistro_0100.Quantidade_Inicial_Estoque = 0;
                        objRegistro_0100.Valor_Inicial_Estoque = 0;
                        // CST and rates come from the first item that created the record; items of
                        // later notes with other values do not change them.
                        objRegistro_0100.Codigo_Situacao_Tributaria_ICMS = Converter_CST(objNotaItem.CST_ICMS?.ID);
                        objRegistro_0100.Aliquota_ICMS = Convert.ToDecimal(objNotaItem.ICMS_Aliquota);
                        objRegistro_0100.Aliquota_IPI = Convert.ToDecimal(objNotaItem.IPI_Aliquota);
                        objRegistro_0100.Periodicidade_IPI = Blocos_Entrada.Registro_0100.PeriodicidadeIPI.Mensal;
                        objRegistro_0100.Observacao = "";
                        objRegistro_0100.Exporta_Produto_DNF = false;
                        objRegistro_0100.Ex_TIPI = "";
                        objRegistro_0100.DNF_Codigo_Especie_Produto = null;
                        objRegistro_0100.DNF_Unidade_Medida_Padrao = null;
                        objRegistro_0100.DNF_Fator_Conversao = null;
                        objRegistro_0100.DNF_Codigo_Produto = null;
                        objRegistro_0100.DNF_Capacidade_Volumetrica = null;
                        objRegistro_0100.SEDIC_Codigo_EAN = "";
                        objRegistro_0100.SEDIC_Codigo_Produto_Relevante = null;
                        objRegistro_0100.SCANC_Gerar_SCANC = false;
                        objRegistro_0100.SCANC_Codigo_Produto = null;
                        objRegistro_0100.SCANC_Contem_Gasolina_A = null;
                        objRegistro_0100.SCANC_Tipo_Produto = null;
                        objRegistro_0100.GRF_CTB_Gera_GRF_CTB = false;
                        objRegistro_0100.GRF_CTB_Codigo_Produto = null;
                        objRegistro_0100.DIEF_Unidade = Blocos_Entrada.Registro_0100.UnidadeDIEF.Unidade;
                        objRegistro_0100.DIEF_Tipo_Produto_Servico = Blocos_Entrada.Registro_0100.TipoProdutoServicoDIEF.Mercadoria_Revenda;
                        objRegistro_0100.ST88_Informa_Registro_88ST = false;
                        objRegistro_0100.ST88_Codigo_Produto_Tabela_Sefaz = null;
                        objRegistro_0100.GO_Informacoes_Complementares_IPM_DPI = "";
                        objRegistro_0100.GO_Codigo_Produto_Servico_IPM_DPI = null;
                        objRegistro_0100.GO_Produto_Relacionado = null;
                        objRegistro_0100.AM_Cesta_Basica = false;
                        objRegistro_0100.AM_Codigo_Produto_DAM = null;
                        objRegistro_0100.RS_Produto_Incluido_Substituicao_Tributaria = "";
                        objRegistro_0100.RS_Data_Inicio_Substituicao_Tributaria = null;
                        objRegistro_0100.RS_Produto_Preco_Tabelado = null;
                        objRegistro_0100.RS_Valor_Unitario_Substituicao_Tributaria = null;
                        objRegistro_0100.RS_MVA_Substituicao_Tributaria = null;
                        objRegistro_0100.RS_Grupo_Substituicao_Tributaria = null;
                        objRegistro_0100.PR_Equipamento_ECF = false;
                        objRegistro_0100.MS_Possui_Incentivo_Fiscal = false;
                        objRegistro_0100.DF_Produto_Sujeito_Regime_Especial = false;
                        objRegistro_0100.DF_Item_Padrao_Regime_Especial = null;
                        objRegistro_0100.PE_Tipo_Produto = null;
                        objRegistro_0100.SP_Controla_Ressarcimento_Cat_17_99 = false;
                        objRegistro_0100.SP_Data_Saldo_Inicial_Controle_Cat_17_99 = null;
                        objRegistro_0100.SP_Valor_Unitarios_Controle_Cat_17_99 = null;
                        objRegistro_0100.SP_Quantidade_Controle_Cat_17_99 = null;
                        objRegistro_0100.SP_Valor_Final_Controle_Cat_17_99 = null;

                        // Produto de serviço leva o código de tributação municipal
                        if (sTipoNota == "SERVICOS")
                        {
                            objRegistro_0100.SPED_Genero = 0;
                            objRegistro_0100.SPED_Codigo_Servico = objNotaItem.Produto.Lista_Servico?.Codigo_Tributacao_Municipio?.ToString() ?? "";
                            objRegistro_0100.SPED_Classificacao = 0;
                        }
                        else
                        {
                            // Goods take the genre from the first two NCM digits: NCM 84713012
                            // gives 84, and a null NCM gives 0.
                            objRegistro_0100.SPED_Genero = Convert.ToInt32(objNotaItem.Produto.NCM?.Substring(0, 2)?.ToString() ?? "0");
                            objRegistro_0100.SPED_Classificacao = 0;
                        }

                        objRegistro_0100.SPED_Codigo_Servico = objNotaItem.Produto.Lista_Servico?.Codigo_Tributacao_Municipio?.ToString() ?? "";
                        // The product's SPED item type ID is cast straight to the enum; a
                        // non-numeric ID throws.
                        objRegistro_0100.SPED_Tipo_Item = (Blocos_Entrada.Registro_0100.TipoItemSPED)Convert.ToInt32(objNotaItem.Produto.SPED_Tipo_Item.ID);
                        // A non-numeric or missing account leaves the field null rather than 0.
                        objRegistro_0100.SPED_Conta_Contabil_Estoque_Em_Seu_Poder = int.TryParse(objNotaItem.Produto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada?.ToString(), out int iContaSPED) ? (int?)iContaSPED : null;
                        objRegistro_0100.SPED_Conta_Contabil_Estoque_Em_Poder_Terceiros = null;
                        objRegistro_0100.SPED_Conta_Contabil_Estoque_Terceiros_Em_Seu_Poder = null;
                        objRegistro_0100.SPED_Tipo_Receita = null; // the layout has no "other revenue" type (0 own, 1 third parties): left blank
                        objRegistro_0100.SPED_Energia_Eletrica_Gas_Canalizado = 0;
                        DateTime dtdata_cadastro = new DateTime(Convert.ToDateTime(dData_Inicio).Year, Convert.ToDateTime(dData_Inicio).Month, 1);
                        objRegistro_0100.Data_Cadastro = dtdata_cadastro;
                        objRegistro_0100.Produto_Escriturado_LMC = true;
                        objRegistro_0100.Codigo_Combustivel_Tabela_DF = "";
                        objRegistro_0100.Codigo_Combustivel_Tabela_ANP = "";
                        objRegistro_0100.Produto_Relacionado_Art_8_MP_540_2011 = false;
                        objRegistro_0100.Permitir_Descricao_Complementar_Notas = "S";
                        objRegistro_0100.Codigo_Atividade_INSS_Folha = "";
                        objRegistro_0100.DACON_Tipo_Produto = "";
                        objRegistro_0100.DACON_Credito_Presumido_Atividade_Agroindustriais = Blocos_Entrada.Registro_0100.CreditoPresumidoAgroindustrial.SemInformacao;
                        objRegistro_0100.Desconsiderar = 0;
                        objRegistro_0100.SPED_Conta_Contabil_Estoque_Em_Processo = null;
                        objRegistro_0100.SPED_Conta_Contabil_Estoque_Historico_Em_Processo = null;
                        objRegistro_0100.SPED_Conta_Contabil_Estoque_Acabado = null;
                        objRegistro_0100.SPED_Conta_Contabil_Estoque_Historico_Acabado = null;
                        objRegistro_0100.Codigo_CEST = objNotaItem.Produto.Codigo_CEST;
                        objRegistro_0100.Registro_Exportacao_RE = null;
                        objRegistro_0100.Identificador = codigoNota;
                        objDominio.Registro_0000.Registros_0100.Add(objRegistro_0100);

                        //Registro 0120
                        sql = new System.Text.StringBuilder();
                        // Unit conversion (0120) for a product just catalogued: reads this note's
                        // pre-NF-e rows for the product. Because it runs only when the 0100 is
                        // new, the factor comes from the first note where the product appears.
                        sql.Append("select ");
                        sql.Append("pdnfe_det_prod_cProd, ");
                        sql.Append("pdnfe_det_prod_fkey, ");
                        sql.Append("pdnfe_det_prod_uCom, ");
                        sql.Append("pdnfe_det_prod_qCom, ");
                        sql.Append("pdnfe_det_prod_Fator_Conversao ");
                        sql.Append("from Pre_DFe_NFe ");
                        sql.Append("inner join Pre_DFe_NFe_Det on pdnfe_det_pdnfe_id = pdnfe_id ");
                        sql.Append("inner join Pre_DFe_NFe_Det_Prod on pdnfe_det_prod_pdnfe_det_id = pdnfe_det_id ");
                        sql.Append($"where pdnfe_fiin_id = '{objNotaFiscalTerceiro.ID}' and pdnfe_det_prod_fkey = '{Escapar_SQL(objNotaItem.Produto.Pkey)}' ");
                        var dsFator = objConexao.Carregar_DataSet(sql.ToString());
                        foreach (DataRow drFator in dsFator.Tables[0].Rows)
                        {
                            var objRegistro_0120 = new Blocos_Entrada.Registro_0120();
                            objRegistro_0120.Sigla_Unidade_Comercializada = drFator["pdnfe_det_prod_uCom"].ToString();
                            objRegistro_0120.Fator_Conversao = Convert.ToDecimal(drFator["pdnfe_det_prod_Fator_Conversao"]);
                            // Only the first row is looked at, then the loop breaks; it becomes a
                            // 0120 only when its commercial unit differs from the product's own
                            // unit, for example uCom CX against UN with factor 12. A row in the
                            // same unit adds nothing.
                            if (objRegistro_0120.Sigla_Unidade_Comercializada != objNotaItem.Produto.Unidade_Medida_ID) objRegistro_0100.Registros_0120.Add(objRegistro_0120);
                            break;
                        }
                    }

                    // DBNull.ToString gives an empty string, so a note without payable searches
                    // the chart of accounts for an empty code.
                    string sCafl_code = dr["cafl_code"]?.ToString() ?? "";
                    string sCafl_desc = dr["cafl_desc"]?.ToString() ?? "";
                    string sCafl_classificacao = dr["cafl_classificacao"]?.ToString() ?? "";
                    string sCafl_conta_contabil = dr["cafl_conta_contabil"]?.ToString() ?? "";

                    // Looks up the chart-of-accounts line of the note's cash-flow account. The
                    // result depends only on the note, so every item repeats the same lookup, and
                    // only the first row is used.
                    var sql2 = new System.Text.StringBuilder();
                    var dsplano = new DataSet();
                    sql2.Append("SELECT ");
                    sql2.Append("plcta_id, ");
                    sql2.Append("plcta_data_alteracao, ");
                    sql2.Append("plcta_plcnt_id, ");
                    sql2.Append("plcta_analitico_sintetico, ");
                    sql2.Append("plcta_nivel, ");
                    sql2.Append("plcta_classificacao, ");
                    sql2.Append("plcta_nome, ");
                    sql2.Append("plcta_codigo_reduzido, ");
                    sql2.Append("plcta_observacoes, ");
                    sql2.Append("plcta_contador, ");
                    sql2.Append("plcta_classificacao_aglutinada, ");
                    sql2.Append("plcta_codigo_reduzido_aglutinada ");
                    sql2.Append("FROM Cash_Flow ");
                    sql2.Append("LEFT JOIN EVRANO_Plano_Contas_Contabil ON cafl_conta_contabil = plcta_codigo_reduzido ");
                    sql2.Append($"WHERE plcta_codigo_reduzido = '{Escapar_SQL(sCafl_conta_contabil)}' ");

                    dsplano = objConexao.Carregar_DataSet(sql2.ToString());
                    if (dsplano.Tables.Count > 0 && dsplano.Tables[0].Rows.Count > 0)
                    {
                        string plcta_codigo_reduzido = dsplano.Tables[0].Rows[0]?["plcta_codigo_reduzido"]?.ToString() ?? "";
                        string plcta_classificacao = dsplano.Tables[0].Rows[0]?["plcta_classificacao"]?.ToString() ?? "";
                        string plcta_analitico_sintetico = dsplano.Tables[0].Rows[0]?["plcta_analitico_sintetico"]?.ToString() ?? "";
                        string plcta_nome = dsplano.Tables[0].Rows[0]?["plcta_nome"]?.ToString() ?? "";

                        // One 0200 per reduced code; A marks an analytic account and any other
                        // value, including empty, becomes synthetic.
                        if (objDominio.Registro_0000.Existe_Registro_0200(plcta_codigo_reduzido) == false)
                        {
                            var objRegistro_0200 = new Blocos_Entrada.Registro_0200();
                            objRegistro_0200.Codigo_Reduzido = plcta_codigo_reduzido;
                            objRegistro_0200.Classificacao_Contabil = plcta_classificacao;
                            if (plcta_analitico_sintetico == "A") objRegistro_0200.Tipo = Blocos_Entrada.Registro_0200.TipoConta.Analitica; else objRegistro_0200.Tipo = Blocos_Entrada.Registro_0200.TipoConta.Sintetica;
                            objRegistro_0200.Descricao = plcta_nome;
                            DateTime dtdata_cadastro = new DateTime(Convert.ToDateTime(dData_Inicio).Year, Convert.ToDateTime(dData_Inicio).Month, 1);
                            objRegistro_0200.Data_Cadastro = dtdata_cadastro;
                            objRegistro_0200.Situacao = Blocos_Entrada.Registro_0200.SituacaoConta.Ativa;
                            objRegistro_0200.Data_Inativacao = null;
                            objDominio.Registro_0000.Registros_0200.Add(objRegistro_0200);
                        }
                    }
                    #endregion
                }

                string sTopa_pKey = dr["topa_pkey"]?.ToString() ?? "";

                sql = new System.Text.StringBuilder();
                // Accounts of the note's payable; each becomes a cost centre 0240 under a
                // department 0230.
                DataSet dsAcco = new DataSet();
                sql.Append("SELECT ");
                sql.Append("acco_pkey, acco_code, acco_desc, acco_classificacao, acco_codigo_resumido ");
                sql.Append("FROM Account_ToPay_Account ");
                sql.Append("INNER JOIN Account on toac_acco_fkey=acco_pkey ");
                sql.Append($"WHERE toac_topa_fkey='{Escapar_SQL(sTopa_pKey)}'" );

                dsAcco = objConexao.Carregar_DataSet(sql.ToString()); 

                if (dsAcco.Tables.Count > 0 && dsAcco.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr_account in dsAcco.Tables[0].Rows)
                    {
                        // The department is keyed by the first character of the account
                        // classification: 3.1.02 gives 3.
                        string sclassificacao = dr_account["acco_classificacao"]?.ToString().Substring(0, 1) ?? "";

                        var sql3 = new System.Text.StringBuilder();
                        var dsCC = new DataSet();
                        sql3.Append("SELECT ");
                        sql3.Append("acco_pkey, acco_code, acco_desc, acco_classificacao, acco_codigo_resumido ");
                        sql3.Append("FROM Account ");
                        sql3.Append($"WHERE LEFT(acco_classificacao, 1)='{Escapar_SQL(sclassificacao)}'");

                        dsCC = objConexao.Carregar_DataSet(sql3.ToString());

                        // The department is the first Account row sharing that leading character;
                        // the query has no ORDER BY, so which row comes first is left to the
                        // database.
                        string codigoDepartamento = dsCC.Tables[0].Rows[0]["acco_codigo_resumido"]?.ToString() ?? "";
                        string DescricaoDepartamento = dsCC.Tables[0].Rows[0]["acco_desc"]?.ToString() ?? "";

                        string sAcco_code = dr_account["acco_codigo_resumido"]?.ToString() ?? "";
                        string sAcco_desc = dr_account["acco_desc"]?.ToString() ?? "";

                        #region registro 0230 e 0240 - Departamento e Centro de Custos
                        // Departments and cost centres are each written once per export by code,
                        // the first payable to mention a code deciding its description.
                        if (!objDominio.Registro_0000.Existe_Registro_0230(codigoDepartamento))
                        {
                            var objRegistro_0230 = new Blocos_Entrada.Registro_0230();
                            objRegistro_0230.Codigo = codigoDepartamento;
                            objRegistro_0230.Descricao = Texto.Remover_Acentos(DescricaoDepartamento);
                            objDominio.Registro_0000.Registros_0230.Add(objRegistro_0230);
                        }
                        if (!string.IsNullOrEmpty(sAcco_code) && !objDominio.Registro_0000.Existe_Registro_0240(sAcco_code))
                        {
                            var objRegistro_0240 = new Blocos_Entrada.Registro_0240();
                            objRegistro_0240.Codigo = sAcco_code;
                            objRegistro_0240.Descricao = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(sAcco_desc));
                            objRegistro_0240.Codigo_Departamento = codigoDepartamento;
                            // Unlike the start-of-month dates elsewhere, the cost-centre date is
                            // the moment of the run.
                            objRegistro_0240.Data_Cadastro = DateTime.Now;
                            objDominio.Registro_0000.Registros_0240.Add(objRegistro_0240);
                        }
                        #endregion
                    }
                }

                #region Agrupar itens por CFOP
                // Groups the loaded items by CFOP digits as an integer (1.102 becomes 1102).
                // GroupBy keeps the order of first appearance, so the 1000 records follow the item
                // order and the last group is the CFOP that first appears latest.
                var gruposCFOP = objNotaFiscalTerceiro.Itens_Nota
                    .GroupBy(item => Convert.ToInt32(Texto.Pegar_Numeros(item.CFOPP.ID)))
                    .Select(grupo => new GrupoCFOP
                    {
                        CFOP = grupo.Key,
                        Itens = grupo.ToList(),
                        ValorTotalProdutos = grupo.Sum(i => Convert.ToDecimal(i.Total_Produto)),
                    })
                    .ToList();
                #endregion

                // Header totals of the note; freight, insurance and expenses are shared among the
                // groups in proportion to products.
                decimal valorTotalProdutoNota = Convert.ToDecimal(dr["fiin_prod_valu"]);
                decimal valorTotalFreteNota = Convert.ToDecimal(dr["fiin_tran_valu"]);
                decimal valorTotalSeguroNota = Convert.ToDecimal(dr["fiin_insu_valu"]);
                decimal valorTotalDespesasNota = Convert.ToDecimal(dr["fiin_disp_valu"]);

                foreach (var grupo in gruposCFOP)
                {
                    // Share of each group: header products of 1000 and a group of 250 give 0.25,
                    // so freight 80 gives 20 and expenses 20 give 5. The shares add up to 1 only
                    // when the header product total equals the sum of item products; a zero header
                    // total gives every group a zero share and no freight.
                    grupo.PercentualRateio = valorTotalProdutoNota > 0 ? grupo.ValorTotalProdutos / valorTotalProdutoNota : 0;
                    grupo.ValorFrete = valorTotalFreteNota * grupo.PercentualRateio;
                    grupo.ValorSeguro = valorTotalSeguroNota * grupo.PercentualRateio;
                    grupo.ValorDespesas = valorTotalDespesasNota * grupo.PercentualRateio;
                }

                // Busca Copementos-------------------
                sql = new System.Text.StringBuilder();
                DataSet dsInfAdic = new DataSet();
                sql.Append("SELECT ");
                sql.Append("pdnfe_infAdic_infAdFisco, pdnfe_infAdic_infCpl ");
                sql.Append("FROM Pre_DFe_NFe ");
                sql.Append("INNER JOIN Pre_DFe_NFe_infAdic on pdnfe_infAdic_pdnfe_id = pdnfe_id ");
                sql.Append($"WHERE pdnfe_fiin_id='{objNotaFiscalTerceiro.ID}'");

                // Loaded once per note and reused for every CFOP group, so each 1000 of the note
                // gets the same complementary information.
                dsInfAdic = objConexao.Carregar_DataSet(sql.ToString());
                // Busca Copementos-------------------

                // -----BUSCANDO BASE DE CALCULO, ALIQUOTA E CREDITO PARA SIMPLES NACIONAL----------
                sql = new System.Text.StringBuilder();
                DataSet SNData = new DataSet();
                sql.Append("SELECT ");
                // Simples Nacional credit for the whole note, from items with CSOSN 101 and a
                // positive credit. Items of 3.50 at 1.75 percent and 5.00 at 2 percent give bases
                // 200 and 250, a total base of 450, a total credit of 8.50 and a weighted rate of
                // 1.89. The GROUP BY on a single CSOSN yields at most one row, and none when no
                // item qualifies.
                sql.Append("pdnfe_det_icms_CSOSN, ");
                sql.Append("ROUND(SUM(pdnfe_det_icms_vCredICMSSN), 2) AS Total_vCredICMSSN, ");

                // Base de cálculo: vCredICMSSN / pCredSN * 100
                sql.Append("ROUND(SUM(CASE ");
                sql.Append("    WHEN pdnfe_det_icms_pCredSN > 0 ");
                sql.Append("    THEN (pdnfe_det_icms_vCredICMSSN / pdnfe_det_icms_pCredSN) * 100 ");
                sql.Append("    ELSE 0 ");
                sql.Append("END), 2) AS Total_Base_Calculo, ");

                // Alíquota efetiva: (Total vCredICMSSN / Total Base Calculada) * 100
                // Proteção contra divisão por zero usando NULLIF e ISNULL
                sql.Append("ISNULL(ROUND( ");
                sql.Append("    SUM(pdnfe_det_icms_vCredICMSSN) / ");
                sql.Append("    NULLIF(SUM(CASE ");
                sql.Append("        WHEN pdnfe_det_icms_pCredSN > 0 ");
                sql.Append("        THEN (pdnfe_det_icms_vCredICMSSN / pdnfe_det_icms_pCredSN) * 100 ");
                sql.Append("        ELSE 0 ");
                sql.Append("    END), 0) * 100 ");
                sql.Append(", 2), 0) AS Aliquota_Media_Ponderada ");

                sql.Append("FROM Pre_DFe_NFe ");
                sql.Append("LEFT JOIN Pre_DFe_NFe_Det ON pdnfe_det_pdnfe_id = pdnfe_id ");
                sql.Append("LEFT JOIN Pre_DFe_NFe_Det_ICMS ON pdnfe_det_id = pdnfe_det_icms_pdnfe_det_id ");
                sql.Append($"WHERE pdnfe_fiin_id = '{objNotaFiscalTerceiro.ID}' ");
                sql.Append("AND pdnfe_det_icms_CSOSN = '101' ");
                sql.Append("AND pdnfe_det_icms_vCredICMSSN > 0 ");
                sql.Append("GROUP BY pdnfe_det_icms_CSOSN");

                SNData = objConexao.Carregar_DataSet(sql.ToString());
                // -----BUSCANDO BASE DE CALCULO, ALIQUOTA E CREDITO PARA SIMPLES NACIONAL----------

                // Um registro 1000 por CFOP da nota
                int contGrupos = 0;
                foreach (var grupo in gruposCFOP)
                {
                    contGrupos++;
                    // Note-level children, the Simples Nacional 1200 and the 1500 instalments, go
                    // only on the last group's 1000 so they are not repeated per CFOP.
                    bool isUltimoGrupo = contGrupos == gruposCFOP.Count;
                    Blocos_Entrada.Registro_1000 objRegistro_1000 = new Blocos_Entrada.Registro_1000();
                    // Species code: a note labelled SERVICOS takes a fixed 67.
                    if (sTipoNota == "SERVICOS")
                    {
                        objRegistro_1000.Codigo_Especie = "67";
                    }
                    else if (dr["fiin_fimo_fkey"].ToString() == "SV")
                    {
                        objRegistro_1000.Codigo_Especie = "3";
                    }
                    else
                    {
                        objRegistro_1000.Codigo_Especie = dr["fiin_fimo_fkey"].ToString();
                    }
                    objRegistro_1000.Inscricao_Fornecedor = sRegistro_0020_COD_PART;
                    objRegistro_1000.CFOP = grupo.CFOP;
                    // The document number is the note code as a 64-bit integer, so leading zeros
                    // vanish (0000000123 becomes 123) and non-numeric text throws. The same number
                    // fills both the first and last document fields.
                    objRegistro_1000.Numero_Documento = Convert.ToInt64(dr["fiin_code"]);
                    objRegistro_1000.Numero_Documento_Final = Convert.ToInt64(dr["fiin_code"]);
                    objRegistro_1000.Serie = dr["fiin_type"].ToString().Trim();
                    objRegistro_1000.Data_Entrada = Convert.ToDateTime(dr["fiin_in___date"]);
                    objRegistro_1000.Data_Emissao = Convert.ToDateTime(dr["fiin_date"]);

                    #region calculo do Valor Contabil
                    decimal valorIPIGrupo = grupo.Itens.Sum(i => Convert.ToDecimal(i.IPI_Valor));
                    decimal valorDescontoGrupo = grupo.Itens.Sum(i => Convert.ToDecimal(i.Desconto_Rateado));
                    // A group's book value is products + its freight, insurance and expense share
                    // + IPI - the apportioned discount. For example, 250 + 20 + 0 + 5 + 12.50 -
                    // 7.50 = 280. Desconto_Rateado is only filled in the item loop further down,
                    // so the book value is set again after that loop.
                    decimal valorContabilGrupo = grupo.ValorTotalProdutos + grupo.ValorFrete + grupo.ValorSeguro + grupo.ValorDespesas + valorIPIGrupo - valorDescontoGrupo;
                    objRegistro_1000.Valor_Contabil = valorContabilGrupo;
                    objRegistro_1000.Valor_Produtos = grupo.ValorTotalProdutos;
                    objRegistro_1000.Valor_Frete = grupo.ValorFrete;
                    objRegistro_1000.Valor_Seguro = grupo.ValorSeguro;
                    objRegistro_1000.Valor_Despesas = grupo.ValorDespesas;

                    decimal valorPISGrupo = grupo.Itens.Sum(i => Convert.ToDecimal(i.PIS_CREDITO_Valor + i.COFINS_CREDITO_Valor));
                    // PIS and COFINS on the 1000 are the credited amounts of the group's items,
                    // not the amounts on the document.
                    objRegistro_1000.Valor_PIS = grupo.Itens.Sum(i => Convert.ToDecimal(i.PIS_CREDITO_Valor));
                    objRegistro_1000.Valor_COFINS = grupo.Itens.Sum(i => Convert.ToDecimal(i.COFINS_CREDITO_Valor));
                    objRegistro_1000.Fato_Gerador_CRF = Blocos_Entrada.Registro_1000.FatoGerador.Emissao_Nota_Fiscal;
                    #endregion

                    var valor_IPI = grupo.Itens.Sum(i => Convert.ToDecimal(i.IPI_Valor));
                    objRegistro_1000.Valor_IPI = valor_IPI;

                    // State registration of the emitter: the supplier's when one is linked,
                    // otherwise the customer's.
                    if (objNotaFiscalTerceiro.Emitente.Fornecedor == null) objRegistro_1000.Inscricao_Estadual_Fornecedor = objNotaFiscalTerceiro.Emitente.Cliente.IE_RG;
                    else objRegistro_1000.Inscricao_Estadual_Fornecedor = objNotaFiscalTerceiro.Emitente.Fornecedor.IE_RG;

                    objRegistro_1000.Possui_Beneficio_Fiscal = false;
                    objRegistro_1000.Codigo_Situacao_Tributaria = 0;

                    #region achar conta acumuladora pelo cfop
                    // Accumulator lookup by the group CFOP plus the movement-type suffix. Only the
                    // first item's suffix counts, so items of one CFOP with different suffixes all
                    // get the first one's accumulator.
                    var objDominio_Acumulador = new clsDominio_Acumulador(null, objConexao);
                    objDominio_Acumulador.CFOP = objRegistro_1000.CFOP ?? default(int);

                    // Acumulador pelo CFOP e pelo sufixo do tipo de movimento; sem cadastro, usa o 8000.
                    string sSufixoGrupo = grupo.Itens[0].Tipo_Movimento_Sufixo?.Sufixo;
                    // A blank suffix becomes 0; non-numeric text throws.
                    objDominio_Acumulador.Sufixo = string.IsNullOrWhiteSpace(sSufixoGrupo) ? 0 : Convert.ToInt32(sSufixoGrupo);
                    // When found, the accumulator also names a product group: its 0160 is added
                    // once and the group code is copied onto the 0100 of each item, so a product
                    // met under several accumulators keeps the last one written.
                    if (objDominio_Acumulador.Carregar_Por_Cfop_Grupo())
                    {
                        objRegistro_1000.Codigo_Acumulador = objDominio_Acumulador.Codigo_Acumulador;
                        CriarRegistro0160_DoGrupo(objDominio, objConexao, objDominio_Acumulador.doca_reg_100_codigo_grupo);

                        foreach (var clsNotaItem in grupo.Itens)
                        {
                            string codigoProduto = clsNotaItem.Produto.Codigo;
                            var produtoReg100 = objDominio.Registro_0000.Registros_0100.FirstOrDefault(p => p.Codigo_Produto == codigoProduto);
                            if (produtoReg100 != null)
                            {
                                produtoReg100.Codigo_Grupo_Produtos = objDominio_Acumulador.doca_reg_100_codigo_grupo.ToString();
                            }
                        }
                    }
                    else
                    {
                        objRegistro_1000.Codigo_Acumulador = 8000;
                    }
                    #endregion

                    // The access key goes to the NFS-e field for services and to the NF-e field
                    // for everything else, CT-e included; an empty key sets neither.
                    if (!string.IsNullOrEmpty(dr["fiin_nfe_chave_acesso"].ToString()))
                    {
                        // NFS-e (serviço) leva a chave em Chave_NFSe
                        if (sTipoNota == "SERVICOS")
                        {
                            objRegistro_1000.Chave_NFSe = dr["fiin_nfe_chave_acesso"].ToString();
                        }
                        else
                        {
                            objRegistro_1000.Chave_NFe = dr["fiin_nfe_chave_acesso"].ToString();
                        }
                    }

                    #region Registro 1010 e 1015 - Informações complementares e observações
                    // Fixed values for every 1000; the bookkeeping date is the run date, so
                    // exports run on different days differ in this field.
                    objRegistro_1000.Modalidade_Frete = Blocos_Entrada.Registro_1000.ModalidadeFrete.Contratacao_Frete_Conta_Emitente;
                    objRegistro_1000.Emitente_Nota_Fiscal = Blocos_Entrada.Registro_1000.EmitenteNotaFiscal.Terceiros;
                    objRegistro_1000.Situacao_Nota = Blocos_Entrada.Registro_1000.SituacaoNota.Regular;
                    objRegistro_1000.Observacao = "";
                    objRegistro_1000.Data_Escrituracao = DateTime.Now.Date;
                    // CT-e → município de início e fim da prestação
                    if (sTipoNota == "TRANSPORTE" && objDadosFreteCTe != null)
                    {
                        // Start and end municipalities of a CT-e; codes that do not parse as
                        // integers leave the field null.
                        objRegistro_1000.Municipio_Origem = int.TryParse(objDadosFreteCTe.Municipio_Origem_Codigo, out int iMunOri) ? (int?)iMunOri : null;
                        objRegistro_1000.Municipio_Destino = int.TryParse(objDadosFreteCTe.Municipio_Destino_Codigo, out int iMunDes) ? (int?)iMunDes : null;
                    }

                    // For each additional-information row, the fiscal text becomes a 1010 and the
                    // complementary text becomes both a 1010 and a 1015; blank texts are skipped.
                    foreach (DataRow drInfAdic in dsInfAdic.Tables[0].Rows)
                    {
                        string sInfAdFisco = drInfAdic["pdnfe_infAdic_infAdFisco"].ToString().Trim();
                        string sInfCpl = drInfAdic["pdnfe_infAdic_infCpl"].ToString().Trim();
                        if (sInfAdFisco != string.Empty)
                        {
                            var obj = new Blocos_Entrada.Registro_1010();
                            obj.Codigo_Informacao_Complementar = Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.InteresseFisco;
                            obj.Descricao = sInfAdFisco;
                            objRegistro_1000.Registros_1010.Add(obj);
                        }
                        if (sInfCpl != string.Empty)
                        {
                            var obj = new Blocos_Entrada.Registro_1010();
                            obj.Codigo_Informacao_Complementar = Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.InteresseFisco;
                            obj.Descricao = sInfCpl;
                            objRegistro_1000.Registros_1010.Add(obj);
                        }
                        if (sInfCpl != string.Empty)
                        {
                            var obj = new Blocos_Entrada.Registro_1015();
                            obj.Codigo_Observacao = Blocos_Entrada.Registro_1015.CodigoObservacao.InteresseContribuinte;
                            obj.Descricao = sInfCpl;
                            objRegistro_1000.Registros_1015.Add(obj);
                        }
                    }

                    // CT-e texts are used only when the note has no additional-information row at
                    // all; a row with both texts blank still blocks them.
                    if (dsInfAdic.Tables[0].Rows.Count == 0 && objDadosFreteCTe != null)
                    {
                        // Sem informações adicionais da NF-e, leva as do CT-e para o 1010
                        if (!string.IsNullOrWhiteSpace(objDadosFreteCTe.Info_Adicional_Fisco))
                        {
                            var obj = new Blocos_Entrada.Registro_1010();
                            obj.Codigo_Informacao_Complementar = Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.Interesse_Do_Fisco;
                            obj.Descricao = objDadosFreteCTe.Info_Adicional_Fisco;
                            objRegistro_1000.Registros_1010.Add(obj);
                        }
                        foreach (var obsCTe in objDadosFreteCTe.Observacoes_Complementares)
                        {
                            var obj = new Blocos_Entrada.Registro_1010();
                            obj.Codigo_Informacao_Complementar = Blocos_Entrada.Registro_1010.CodigoInformacaoComplementar.InteresseFisco;
                            obj.Descricao = obsCTe;
                            objRegistro_1000.Registros_1010.Add(obj);
                        }
                    }
                    // The NFS-e activity code is also written as a contributor observation, once
                    // per group.
                    if (sTipoNota == "SERVICOS" && objDadosServicoNFSe != null && !string.IsNullOrWhiteSpace(objDadosServicoNFSe.Codigo_Atividade))
                    {
                        // Atividade da NFS-e vai como observação
                        var obj = new Blocos_Entrada.Registro_1015();
                        obj.Codigo_Observacao = Blocos_Entrada.Registro_1015.CodigoObservacao.InteresseContribuinte;
                        obj.Descricao = objDadosServicoNFSe.Codigo_Atividade;
                        objRegistro_1000.Registros_1015.Add(obj);
                    }
                    #endregion

                    #region SQL

                    // Itens
                    sql = new StringBuilder();
                    // Discount share of every item of the note, computed in SQL; the query returns
                    // all items of the note and is rerun for each group, with the matching rows
                    // picked by key below.
                    DataSet dsItens = new DataSet();
                    sql.Append("SELECT ");
                    sql.Append("fiit_pkey, ");
                    sql.Append("fiit_qty, ");
                    sql.Append("fiit_unit_pric, ");
                    sql.Append("(fiit_qty * fiit_unit_pric) AS valor_item, ");
                    sql.Append("fiin_disc_valu AS desconto_total, ");
                    // Each item's discount is its value over the note's item total times the
                    // header discount, rounded to two places: items of 300 and 100 with a discount
                    // of 20 get 15 and 5. Rounding can leave the shares a cent off the header
                    // discount; a zero item total gives every item 0 through NULLIF and COALESCE.
                    sql.Append("CAST( COALESCE( ");
                    sql.Append("    ((fiit_qty * fiit_unit_pric) / ");
                    sql.Append("    NULLIF(SUM(fiit_qty * fiit_unit_pric) OVER(), 0)) ");
                    sql.Append("    * fiin_disc_valu, 0) AS DECIMAL(18,2)) AS valor_rateado ");
                    sql.Append("FROM fiscal_document_in ");
                    sql.Append("INNER JOIN fiscal_document_in_item ON fiin_pkey = fiit_fiin_fkey ");
                    sql.Append($"WHERE fiin_pkey = '{Escapar_SQL(objNotaFiscalTerceiro.Pkey)}'");

                    dsItens = objConexao.Carregar_DataSet(sql.ToString());


                    // A fresh dictionary per group, so 1020 lines never mix CFOPs; within the
                    // group each tax and rate pair becomes one 1020.
                    var impostosAcumulados = new Dictionary<string, ImpostoAcumulado>();
                    string uf_destinatario = objNotaFiscalTerceiro.Emitente?.Fornecedor?.Endereco_Comercial?.UF?.ToUpper();
                    string uf_emitente = objNotaFiscalTerceiro.Filial?.Endereco?.UF?.ToUpper();
                    // Internal ICMS rate used only by the credit-presumed calculation below.
                    decimal aliquota_icms_credito_presumido = 18;

                    foreach (var objNotaItem in grupo.Itens)
                    {
                        // The item's row is found by key and its SQL discount share stored on the
                        // item object. This must happen before AcumularImposto and
                        // AdicionarRegistro1030, which both read Desconto_Rateado, and before the
                        // book value is recomputed after the loop.
                        var dsrowsItens = dsItens.Tables[0].Select($"fiit_pkey = '{Escapar_SQL(objNotaItem.Pkey)}'");

                        // Desconto da nota rateado pelo valor do item (calculado no SQL).
                        objNotaItem.Desconto_Rateado = Convert.ToDecimal(dsrowsItens[0]["valor_rateado"].ToString());

                        int cfop = Convert.ToInt32(Texto.Pegar_Numeros(objNotaItem.CFOPP.ID));
                        // Starts as the item's ICMS rate; the three CFOPs below replace it with 4
                        // or 12.
                        decimal aliquota_interestadual = Convert.ToDecimal(objNotaItem.ICMS_Aliquota);

                        // Every non-service item feeds four accumulators, ICMS, PIS, COFINS and
                        // IPI, each with the item's credit base, rate and value. Service notes
                        // skip this and take their 1020 lines from the XML instead.
                        if (sTipoNota != "SERVICOS")
                        {
                            AcumularImposto(impostosAcumulados, objNotaItem, Blocos_Entrada.Registro_1020.CodigoImposto.ICMS, Convert.ToDecimal(objNotaItem.ICMS_CREDITO_BC), Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Aliquota),
                                Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Valor), cfop, aliquota_interestadual, Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor), Convert.ToDecimal(objNotaItem.IPI_Valor));

                            AcumularImposto(impostosAcumulados, objNotaItem, Blocos_Entrada.Registro_1020.CodigoImposto.PIS, Convert.ToDecimal(objNotaItem.PIS_CREDITO_BC), Convert.ToDecimal(objNotaItem.PIS_CREDITO_Aliquota), Convert.ToDecimal(objNotaItem.PIS_CREDITO_Valor), cfop,
                                aliquota_interestadual, 0, 0);

                            AcumularImposto(impostosAcumulados, objNotaItem, Blocos_Entrada.Registro_1020.CodigoImposto.COFINS, Convert.ToDecimal(objNotaItem.COFINS_CREDITO_BC), Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Aliquota), Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Valor), cfop,
                                aliquota_interestadual, 0, 0);

                            AcumularImposto(impostosAcumulados, objNotaItem, Blocos_Entrada.Registro_1020.CodigoImposto.IPI, Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC), Convert.ToDecimal(objNotaItem.IPI_CREDITO_Aliquota), Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor), cfop,
                                aliquota_interestadual, Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor), Convert.ToDecimal(objNotaItem.IPI_Valor));
                        }

                        #region credito presumido - CFOP 2556, 2551 e 2407
                        // For these three CFOPs a DIFAL entry is computed per item. Origin 1 or 2
                        // uses 4 percent, any other 12. An item worth 1000 at 12 percent gives
                        // ICMS 120, a base of (1000 - 120) / 0.82 = 1073.17 and a difference of
                        // 1073.17 x 0.18 - 120 = 73.17; at 4 percent the same item gives 170.73.
                        if (cfop == 2556 || cfop == 2551 || cfop == 2407)
                        {
                            if (objNotaItem.CST_ICMS_Origem.ID == "1" || objNotaItem.CST_ICMS_Origem.ID == "2")
                            {
                                aliquota_interestadual = 4;
                            }
                            else
                            {
                                aliquota_interestadual = 12;
                            }

                            // The item value adds products, IPI, and its share of expenses,
                            // freight and insurance, without subtracting the discount.
                            decimal valor_item = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor + objNotaItem.Despesas_Acessorias_Rateado + objNotaItem.Frete_Rateado + objNotaItem.Seguro_Rateado);
                            // A factor of 100 percent, so the gross value enters the base
                            // unchanged.
                            decimal custos_externos = 100.00M;
                            decimal icms = valor_item * (aliquota_interestadual / 100);
                            decimal base_calculada = ((valor_item * (custos_externos / 100)) - icms) / (1 - (aliquota_icms_credito_presumido / 100));
                            decimal aliquota = aliquota_icms_credito_presumido;
                            decimal valor_da_somaBC_ICMS = ((base_calculada * (aliquota / 100)) - icms);

                            // Only a positive difference is accumulated. When the interstate rate
                            // is at or above the internal rate, the result is zero or negative and
                            // no DIFAL line appears.
                            if (valor_da_somaBC_ICMS > 0)
                            {
                                // DIFAL entries are keyed by the internal rate, so all items of
                                // the group collapse into one DIFAL line whose interstate rate is
                                // the first item's.
                                AcumularImposto(impostosAcumulados, objNotaItem, Blocos_Entrada.Registro_1020.CodigoImposto.DIFAL, base_calculada, aliquota, valor_da_somaBC_ICMS, cfop,
                                    aliquota_interestadual, 0, 0);
                            }
                        }
                        #endregion

                        //Registro 1030
                        if (sTipoNota != "TRANSPORTE")
                        {
                            // Transport notes get no item lines; services pass their XML data so
                            // the item carries ISS and the activity code.
                            AdicionarRegistro1030(objRegistro_1000, objNotaItem, sTipoNota == "SERVICOS" ? objDadosServicoNFSe : null);
                        }
                    }
                    // Recomputes the book value now that every item holds its SQL discount: the
                    // discount summed in the first pass is added back and the new one subtracted,
                    // so the result is right whatever Desconto_Rateado held before. If the first
                    // pass saw no discount, 287.50 + 0 - 7.50 gives 280.
                    objRegistro_1000.Valor_Contabil = valorContabilGrupo + valorDescontoGrupo - grupo.Itens.Sum(i => Convert.ToDecimal(i.Desconto_Rateado));

                    // Serviço leva as retenções do XML da NFS-e em vez do acumulado de ICMS/IPI/PIS/COFINS de produto
                    if (sTipoNota == "SERVICOS")
                    {
                        // Without XML data a service 1000 gets no 1020 lines at all;
                        // Registrar_Log_Servico then reports that.
                        if (objDadosServicoNFSe != null) AdicionarRegistros1020_Servico(objRegistro_1000, objDadosServicoNFSe);
                    }
                    else
                    {
                        foreach (var imposto in impostosAcumulados.Values)
                        {
                            AdicionarRegistro1020Acumulado(objRegistro_1000, imposto);
                        }
                    }

                    // NFS-e não tem ICMS/IPI: só registra o log do serviço.
                    if (modeloDocumento == eModelo_Processamento.NFSe)
                    {
                        // Chosen by the model arrays, not the SQL label, so a service note whose
                        // model is outside the NFSe list goes through the ICMS and IPI checks
                        // instead.
                        Registrar_Log_Servico(objRegistro_1000, objNotaFiscalTerceiro, objDadosServicoNFSe);
                    }
                    else
                    {
                        // Each check compares the 1000 book value with the book values of that
                        // tax's 1020 lines.
                        ValidarImposto_GerarLog(objRegistro_1000, objNotaFiscalTerceiro, dData_Inicio, Blocos_Entrada.Registro_1020.CodigoImposto.ICMS);
                        ValidarImposto_GerarLog(objRegistro_1000, objNotaFiscalTerceiro, dData_Inicio, Blocos_Entrada.Registro_1020.CodigoImposto.IPI);
                    }
                    #endregion



                    #region Registro 1081 - Notas fiscais referenciadas
                    // Notas próprias e de terceiros referenciadas pela nota de entrada.
                    foreach (var notaRef in objNotaFiscalTerceiro.Notas_Fiscais_Referenciadas)
                    {

                        // References to an own note or a third-party note become 1081 lines; a
                        // reference holding neither is skipped. The list is walked for every
                        // group, so each 1000 of the note repeats the same references.
                        if (notaRef.Nota_Fiscal_Propria != null || notaRef.Nota_Fiscal_Terceiros != null)
                        {
                            var objRegistro1081 = new Blocos_Entrada.Registro_1081();
                            string sCod_PartRef = string.Empty;

                            if (notaRef.Nota_Fiscal_Propria != null)
                            {
                                // Movement type 0 counts as an entry, anything else as an exit.
                                objRegistro1081.Operacao = notaRef.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == 0
                                    ? Blocos_Entrada.Registro_1081.TipoOperacao.Entrada : Blocos_Entrada.Registro_1081.TipoOperacao.Saida;
                                objRegistro1081.Emitente = Blocos_Entrada.Registro_1081.TipoEmitente.Proprio;
                                if (notaRef.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor) sCod_PartRef = Documentos.Limpar_CNPJ_CPF(notaRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                                else sCod_PartRef = Documentos.Limpar_CNPJ_CPF(notaRef.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                                objRegistro1081.Cliente_Fornecedor = sRegistro_0020_COD_PART;
                                objRegistro1081.Modelo = Blocos_Entrada.Registro_1081.ModeloDocumento.CTe;
                                objRegistro1081.Serie = notaRef.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                                objRegistro1081.Sub_Serie = 0;
                                // Only the digits of the referenced number are kept and converted
                                // to int; a number with no digits throws.
                                objRegistro1081.Documento = Convert.ToInt32(Texto.Pegar_Numeros(notaRef.Nota_Fiscal_Propria.Numero));
                                objRegistro1081.Data_Emissao = notaRef.Nota_Fiscal_Propria.Data_Emissao;
                                // Key fallback: the own note's electronic key, then a manually
                                // entered key, then an empty string.
                                objRegistro1081.Chave_NFe_CTe = notaRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica?.Chave_Acesso?.Chave_Acesso
                                                                ?? notaRef.Chave_Acesso_Manual
                                                                ?? "";
                            }
                            else if (notaRef.Nota_Fiscal_Terceiros != null)
                            {
                                objRegistro1081.Operacao = Blocos_Entrada.Registro_1081.TipoOperacao.Entrada;
                                objRegistro1081.Emitente = Blocos_Entrada.Registro_1081.TipoEmitente.Terceiro;
                                if (notaRef.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor) sCod_PartRef = Documentos.Limpar_CNPJ_CPF(notaRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                else sCod_PartRef = Documentos.Limpar_CNPJ_CPF(notaRef.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                objRegistro1081.Cliente_Fornecedor = sCod_PartRef;
                                objRegistro1081.Modelo = Blocos_Entrada.Registro_1081.ModeloDocumento.CTe;
                                objRegistro1081.Serie = notaRef.Nota_Fiscal_Terceiros.Serie;
                                objRegistro1081.Sub_Serie = 0;
                                objRegistro1081.Documento = Convert.ToInt32(Texto.Pegar_Numeros(notaRef.Nota_Fiscal_Terceiros.Numero));
                                objRegistro1081.Data_Emissao = notaRef.Nota_Fiscal_Terceiros.Data_Emissao;
                                objRegistro1081.Chave_NFe_CTe = notaRef.Nota_Fiscal_Terceiros.Chave_Acesso?.Chave_Acesso ?? "";
                            }
                            objRegistro_1000.Registros_1081.Add(objRegistro1081);
                        }
                    }

                    // CT-es que referenciam a chave desta NF-e
                    IEnumerable<clsNota_Fiscal_Terceiros> notasRefPeloCTe = !string.IsNullOrWhiteSpace(objNotaFiscalTerceiro.Chave_Acesso?.Chave_Acesso)
                        ? objNotaFiscalTerceiro.Pegar_CTes_Por_Chave_Acesso_NFe(objNotaFiscalTerceiro.Chave_Acesso.Chave_Acesso)
                        : Enumerable.Empty<clsNota_Fiscal_Terceiros>();
                    // CT-es found by this note's access key are added as third-party references; a
                    // note without key looks up nothing.
                    foreach (var ctRef in notasRefPeloCTe)
                    {
                        var objRegistro1081 = new Blocos_Entrada.Registro_1081();
                        string sCod_PartRef = string.Empty;
                        objRegistro1081.Operacao = Blocos_Entrada.Registro_1081.TipoOperacao.Entrada;
                        objRegistro1081.Emitente = Blocos_Entrada.Registro_1081.TipoEmitente.Terceiro;
                        if (ctRef.Emitente.Eh_Fornecedor) sCod_PartRef = Documentos.Limpar_CNPJ_CPF(ctRef.Emitente.Fornecedor.CNPJ);
                        else sCod_PartRef = Documentos.Limpar_CNPJ_CPF(ctRef.Emitente.Cliente.CNPJ);
                        objRegistro1081.Cliente_Fornecedor = sCod_PartRef;
                        objRegistro1081.Modelo = Blocos_Entrada.Registro_1081.ModeloDocumento.CTe;
                        objRegistro1081.Serie = ctRef.Serie;
                        objRegistro1081.Sub_Serie = 0;
                        objRegistro1081.Documento = Convert.ToInt32(Texto.Pegar_Numeros(ctRef.Numero));
                        objRegistro1081.Data_Emissao = ctRef.Data_Emissao;
                        objRegistro1081.Chave_NFe_CTe = ctRef.Chave_Acesso?.Chave_Acesso ?? "";
                        objRegistro_1000.Registros_1081.Add(objRegistro1081);
                    }

                    #endregion

                    #region registro1090 - Outras informacoes

                    // A transport note's 1000 gets one 1090 with fixed PIS/COFINS coding and rates
                    // of 1.65 and 7.60; its PIS and COFINS are the credited totals already on the
                    // 1000, and the exclusions are the note's ICMS plus IPI.
                    if (sTipoNota == "TRANSPORTE")
                    {
                        var objRegistro1090 = new Blocos_Entrada.Registro_1090();
                        objRegistro1090.CST_PIS_COFINS = 50;
                        objRegistro1090.Base_Credito_PIS_COFINS = Blocos_Entrada.Registro_1090.BaseCreditoPISCOFINS.OutrasOperacoesCredito;
                        objRegistro1090.Natureza_Receita = 1;
                        objRegistro1090.Valor_Contabil = objRegistro_1000.Valor_Contabil;
                        objRegistro1090.Exclusoes_PIS_COFINS = objNotaFiscalTerceiro.ICMS_Valor + objNotaFiscalTerceiro.IPI_Valor;
                        objRegistro1090.Aliquota_PIS = 1.65M;
                        objRegistro1090.Aliquota_COFINS = 7.60M;
                        objRegistro1090.Quantidade_Tributada = 0;
                        objRegistro1090.Valor_Unidade_PIS = 0;
                        objRegistro1090.Valor_Unidade_COFINS = 0;
                        objRegistro1090.Valor_PIS = objRegistro_1000.Valor_PIS;
                        objRegistro1090.Valor_COFINS = objRegistro_1000.Valor_COFINS;
                        objRegistro1090.Natureza_Frete_PIS_COFINS = Blocos_Entrada.Registro_1090.NaturezaFretePISCOFINS.CompraGeradoresCredito;
                        objRegistro1090.Vinculo_Credito = Blocos_Entrada.Registro_1090.VinculoCredito.CreditoAliquotaBasica;
                        objRegistro_1000.Registros_1090.Add(objRegistro1090);
                    }
                    #endregion

                    #region registro 1097 - Informacoes do Transporte (CTe)
                    // A 1097 is written when the group carries a freight share or the note is a
                    // CT-e. A CT-e whose XML was read fills it from the XML; every other case,
                    // including a CT-e whose XML was not available, gets FOB, road and sender-paid
                    // defaults.
                    if (objRegistro_1000.Valor_Frete > 0 || sTipoNota == "TRANSPORTE")
                    {
                        var objRegistro_1097 = new Blocos_Entrada.Registro_1097();
                        if (sTipoNota == "TRANSPORTE" && objDadosFreteCTe != null)
                        {
                            // CT-e — transportador, veículo e carga do próprio XML (modalidade sai do tomador)
                            var tpFrete = DeterminarModalidadeFrete_CTe(objDadosFreteCTe.Tomador);
                            objRegistro_1097.Modalidade_Frete = tpFrete.Item1;
                            objRegistro_1097.Frete_Por_Conta = tpFrete.Item2;
                            objRegistro_1097.Modalidade_Transporte = ConverterModal_CTe(objDadosFreteCTe.Modal);
                            objRegistro_1097.Placa_1 = objDadosFreteCTe.Placa_1;
                            objRegistro_1097.UF_Placa_1 = objDadosFreteCTe.UF_Placa_1;
                            objRegistro_1097.Razao_Social = objDadosFreteCTe.Transportadora_Razao_Social;
                            objRegistro_1097.Tipo_Inscricao = Blocos_Entrada.Registro_1097.TipoInscricao.CNPJ;
                            objRegistro_1097.CNPJ_CPF_Transportador = objDadosFreteCTe.Transportadora_CNPJ;
                            objRegistro_1097.Inscricao_Estadual = objDadosFreteCTe.Transportadora_IE;
                            objRegistro_1097.Endereco = objDadosFreteCTe.Transportadora_Endereco;
                            // House number digits only: 123A gives 123, while S/N has no digits
                            // and gives null.
                            objRegistro_1097.Numero = int.TryParse(Texto.Pegar_Numeros(objDadosFreteCTe.Transportadora_Numero), out int iNumTra) ? (int?)iNumTra : null;
                            objRegistro_1097.Bairro = objDadosFreteCTe.Transportadora_Bairro;
                            objRegistro_1097.Cidade = int.TryParse(objDadosFreteCTe.Transportadora_Municipio_Codigo, out int iMunTra) ? (int?)iMunTra : null;
                            objRegistro_1097.UF = objDadosFreteCTe.Transportadora_UF;
                            objRegistro_1097.CEP = objDadosFreteCTe.Transportadora_CEP;
                            // Volumes are converted with Convert.ToInt32, which rounds to the
                            // nearest integer with ties to even: 5.0000 gives 5, 2.5 gives 2.
                            objRegistro_1097.Quantidade_Volumes_Transportados = objDadosFreteCTe.Quantidade_Volumes.HasValue ? (int?)Convert.ToInt32(objDadosFreteCTe.Quantidade_Volumes.Value) : null;
                            objRegistro_1097.Especie = objDadosFreteCTe.Especie_Carga;
                            // The CT-e weight fills both the net and the gross weight.
                            objRegistro_1097.Peso_Liquido = objDadosFreteCTe.Peso;
                            objRegistro_1097.Peso_Bruto = objDadosFreteCTe.Peso;
                            objRegistro_1097.Tipo_Local_Saida = Blocos_Entrada.Registro_1097.TipoLocal.Outro;
                            objRegistro_1097.CNPJ_Local_Saida = objDadosFreteCTe.Local_Saida_CNPJ;
                            objRegistro_1097.UF_Local_Saida = objDadosFreteCTe.Local_Saida_UF;
                            objRegistro_1097.Inscricao_Estadual_Local_Saida = objDadosFreteCTe.Local_Saida_IE;
                            objRegistro_1097.Tipo_Local_Recebimento = Blocos_Entrada.Registro_1097.TipoLocal.Outro;
                            objRegistro_1097.CNPJ_Local_Recebimento = objDadosFreteCTe.Local_Recebimento_CNPJ;
                            objRegistro_1097.UF_Local_Recebimento = objDadosFreteCTe.Local_Recebimento_UF;
                            objRegistro_1097.Inscricao_Estadual_Local_Recebimento = objDadosFreteCTe.Local_Recebimento_IE;
                        }
                        else
                        {
                            objRegistro_1097.Modalidade_Frete = Blocos_Entrada.Registro_1097.ModalidadeFrete.FOB;
                            objRegistro_1097.Modalidade_Transporte = Blocos_Entrada.Registro_1097.ModalidadeTransporte.RODOVIARIO;
                            objRegistro_1097.Frete_Por_Conta = Blocos_Entrada.Registro_1097.FretePorConta.REMETENTE;
                        }
                        objRegistro_1000.Registros_1097.Add(objRegistro_1097);
                    }
                    #endregion

                    #region "Registro 1200 - ICMS do Simples Nacional"
                    // The query covers the whole note and not one CFOP group, so the 1200 totals
                    // go only on the last group's 1000.
                    if (isUltimoGrupo && SNData.Tables[0].Rows.Count > 0)
                    {

                        // The query grouped by one CSOSN returns at most one row, so only that row
                        // is read.
                        DataRow rowSN = SNData.Tables[0].Rows[0];

                        Blocos_Entrada.Registro_1200 objRegistro_1200 = new Blocos_Entrada.Registro_1200();
                        objRegistro_1200.Base_Calculo_ICMS_Simples_Nacional = Convert.ToDecimal(rowSN["Total_Base_Calculo"]);
                        objRegistro_1200.Aliquota_ICMS_Simples_Nacional = Convert.ToDecimal(rowSN["Aliquota_Media_Ponderada"]);
                        objRegistro_1200.Valor_ICMS_Simples_Nacional = Convert.ToDecimal(rowSN["Total_vCredICMSSN"]);
                        objRegistro_1000.Registros_1200.Add(objRegistro_1200);
                    }

                    #endregion

                    #region registro 1500 - Duplicata ou Fatura
                    // One 1500 per payable of the note, with every retention amount zero; written
                    // on the last group only.
                    if (isUltimoGrupo)
                    {
                        foreach (var row_scp in objNotaFiscalTerceiro.Titulos_Pagar)
                        {
                            Blocos_Entrada.Registro_1500 objRegistro_1500 = new Blocos_Entrada.Registro_1500();
                            objRegistro_1500.Vencimento = row_scp.Vencimento_Original;
                            objRegistro_1500.Valor = Convert.ToDecimal(row_scp.Valor_Emissao);
                            objRegistro_1500.Aliquota_CRF = .00M;
                            objRegistro_1500.Valor_CRF = .00M;
                            objRegistro_1500.Valor_IRRF = .00M;
                            objRegistro_1500.Valor_ISS_Retido = .00M;
                            objRegistro_1500.Valor_INSS_Retido = .00M;
                            objRegistro_1500.Valor_FUNRURAL = .00M;
                            objRegistro_1500.Valor_PIS_Retido = .00M;
                            objRegistro_1500.Valor_COFINS_Retido = .00M;
                            objRegistro_1500.Valor_CSOC_Retido = .00M;
                            objRegistro_1500.Valor_IRRF_Pessoa_Fisica = .00M;
                            objRegistro_1500.Numero_Titulo = row_scp.Documento;
                            objRegistro_1000.Registros_1500.Add(objRegistro_1500);
                        }
                    }
                    #endregion

                    // The 1000 is added before the accounting entry is attached; since it is the
                    // same object, the 1300 still appears in the export.
                    objDominio.Registro_0000.Registros_1000.Add(objRegistro_1000);
                    if (incluirLancamentosContabeis)
                    {
                        CriarLancamentosContabeis(objConexao, objRegistro_1000, objNotaFiscalTerceiro, objFilialEspecifica, sTopa_pKey);
                    }
                }
            }

            // Releases the notes result once every row has been processed.
            ds.Dispose();
            ds = null;
        }

        /// <summary>
        /// Adds one item to the running total of its tax and rate. The first item for a key fixes
        /// the CFOP, interstate rate and, for ICMS only, the CST; every item adds its base, tax,
        /// book value, description and IPI amounts. Two ICMS items at 12 percent with bases 100 and
        /// 200 and tax 12 and 24 end as one entry with base 300 and tax 36.
        /// </summary>
        private static void AcumularImposto(Dictionary<string, ImpostoAcumulado> impostosAcumulados,
                                    clsNota_Fiscal_Terceiros_Item objNotaItem,
                                    Blocos_Entrada.Registro_1020.CodigoImposto tipoImposto, decimal baseCalculo,
                                    decimal aliquota, decimal valorImposto, int cfop, decimal aliquota_interestadual, decimal valor_IPI_Credito, decimal valor_IPI)
        {
            // Key is tax name plus rate with four decimals, so 12, 12.0 and 12.00 share one entry
            // while 12.005 opens another.
            string chave = $"{tipoImposto}_{aliquota:F4}";

            if (!impostosAcumulados.ContainsKey(chave))
            {
                impostosAcumulados[chave] = new ImpostoAcumulado
                {
                    TipoImposto = tipoImposto,
                    Aliquota = aliquota,
                    BaseCalculo = 0,
                    ValorImposto = 0,
                    ValorContabil = 0,
                    CFOP = cfop,
                    Aliquota_Interestadual = aliquota_interestadual,
                    CST_ICMS = tipoImposto == Blocos_Entrada.Registro_1020.CodigoImposto.ICMS
                                ? Converter_CST(objNotaItem.CST_ICMS?.ID)
                                : null,
                    Valor_IPI_Credito = 0,
                    Valor_IPI = 0
                };
            }

            // The item's book value, the same for every tax it feeds: products 100, IPI 5, freight
            // 10, insurance 0, expenses 2 and discount 3 give 114.
            decimal somaValoresProdutoItem = Convert.ToDecimal(
            objNotaItem.Total_Produto +
            objNotaItem.IPI_Valor +
            objNotaItem.Frete_Rateado +
            objNotaItem.Seguro_Rateado +
            objNotaItem.Despesas_Acessorias_Rateado -
                // Desconto da NF (já rateado por item) sai do valor contábil, igual ao 1030
                objNotaItem.Desconto_Rateado
            );

            // Plain sums with no rounding.
            impostosAcumulados[chave].BaseCalculo += baseCalculo;
            impostosAcumulados[chave].ValorImposto += valorImposto;
            impostosAcumulados[chave].ValorContabil += somaValoresProdutoItem;
            impostosAcumulados[chave].Descricoes.Add(objNotaItem.Produto?.Descricao);
            impostosAcumulados[chave].Valor_IPI_Credito += valor_IPI_Credito;
            impostosAcumulados[chave].Valor_IPI += valor_IPI;
        }


        /// <summary>
        /// Writes one 1020 from an accumulated entry and decides how its book value splits into
        /// isentas, outras and IPI. DIFAL lines carry only the interstate rate. ICMS lines go
        /// through a chain in which the first matching rule wins, then CFOPs 1551 and 1556 override
        /// the result; IPI lines use a shorter chain, and every other tax gets zeros.
        /// </summary>
        public static void AdicionarRegistro1020Acumulado(Blocos_Entrada.Registro_1000 objRegistro_1000, ImpostoAcumulado impostoAcumulado)
        {
            Blocos_Entrada.Registro_1020 objRegistro_1020 = new Blocos_Entrada.Registro_1020();
            objRegistro_1020.Codigo_Imposto = impostoAcumulado.TipoImposto;
            // new Decimal(0, 0, 0, false, 2) is zero with a scale of two, i.e. 0.00, which keeps
            // two decimal places when converted to text.
            objRegistro_1020.Percentual_Reducao_Base_Calculo = new Decimal(0, 0, 0, false, (byte)2);
            objRegistro_1020.Base_Calculo = impostoAcumulado.BaseCalculo;
            objRegistro_1020.Aliquota = impostoAcumulado.Aliquota;
            objRegistro_1020.Valor_Imposto = impostoAcumulado.ValorImposto;
            objRegistro_1020.Valor_Contabil = impostoAcumulado.ValorContabil;
            objRegistro_1020.Valor_Substituicao_Tributaria = new Decimal(0, 0, 0, false, (byte)2);
            objRegistro_1020.Codigo_Recolhimento_Imposto = "";
            objRegistro_1020.Descricao = "";
            objRegistro_1020.Valor_Nao_Tributadas = null;
            objRegistro_1020.Valor_Parcela_Reduzida = null;
            objRegistro_1020.Aliquota_Interestadual = null;
            objRegistro_1020.Natureza_Rendimento = null;
            objRegistro_1020.Tipo_Deducao = null;
            objRegistro_1020.Tipo_Isencao = null;

            bool isIPI = impostoAcumulado.TipoImposto == Blocos_Entrada.Registro_1020.CodigoImposto.IPI;
            bool isICMS = impostoAcumulado.TipoImposto == Blocos_Entrada.Registro_1020.CodigoImposto.ICMS;
            bool isPreseumido = impostoAcumulado.TipoImposto == Blocos_Entrada.Registro_1020.CodigoImposto.DIFAL;
            bool isPreseumido_uso_consumo = impostoAcumulado.CFOP == 2556 || impostoAcumulado.CFOP == 2551 || impostoAcumulado.CFOP == 2407;
            int? CST = impostoAcumulado.CST_ICMS;

            // DIFAL lines take the interstate rate of the first item of the group and zero split
            // fields.
            if (isPreseumido == true)
            {
                objRegistro_1020.Aliquota_Interestadual = impostoAcumulado.Aliquota_Interestadual;
                objRegistro_1020.Valor_Outras = new Decimal(0, 0, 0, false, (byte)2);
                objRegistro_1020.Valor_IPI = new Decimal(0, 0, 0, false, (byte)2);
                objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
            }
            else if (isICMS == true)
            {
                // ICMS lines carry the accumulated IPI credit in Valor_IPI unless the 1551/1556
                // override below replaces it.
                objRegistro_1020.Valor_IPI = impostoAcumulado.Valor_IPI_Credito;
                // Order matters: an entry with no ICMS puts the whole book value in outras even
                // when its CST is 40 or 41, since this test comes first.
                if (impostoAcumulado.ValorImposto == 0)
                {
                    objRegistro_1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
                }
                // CST 40/41 (isenta/não-tributada): tudo isento
                else if (CST == 40 || CST == 41)
                {
                    objRegistro_1020.Valor_Isentas = impostoAcumulado.ValorContabil;
                    objRegistro_1020.Valor_Outras = new Decimal(0, 0, 0, false, (byte)2);
                }
                // CST 20/30/70: a diferença entre o valor contábil e a base de cálculo vai para "isentas"
                else if (CST == 20 || CST == 30 || CST == 70)
                {
                    // Reduced-base CSTs: book value 1000, base 600 and IPI credit 50 give isentas
                    // of 350; a negative difference becomes 0.
                    decimal diferenca = impostoAcumulado.ValorContabil - impostoAcumulado.BaseCalculo - impostoAcumulado.Valor_IPI_Credito;
                    objRegistro_1020.Valor_Isentas = diferenca > 0 ? diferenca : new Decimal(0, 0, 0, false, (byte)2);
                    objRegistro_1020.Valor_Outras = new Decimal(0, 0, 0, false, (byte)2);
                }
                else if (isPreseumido_uso_consumo)
                {
                    // For the three credit-presumed CFOPs with ICMS on an unlisted CST, the whole
                    // book value goes to outras.
                    objRegistro_1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
                }
                else
                {
                    objRegistro_1020.Valor_Outras = new Decimal(0, 0, 0, false, (byte)2);
                    objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
                }

                // Override for CFOPs 1551 and 1556, applied after the chain: outras is the book
                // value minus the document IPI and Valor_IPI is that IPI, so book value 1050 with
                // IPI 50 gives 1000 and 50, and isentas 0.
                if (impostoAcumulado.CFOP == 1551 || impostoAcumulado.CFOP == 1556)
                {
                    objRegistro_1020.Valor_Outras = impostoAcumulado.ValorContabil - impostoAcumulado.Valor_IPI;
                    objRegistro_1020.Valor_IPI = impostoAcumulado.Valor_IPI;
                    objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
                }
            }
            else if (isIPI == true)
            {
                // IPI lines never carry IPI in Valor_IPI; their book value goes to outras when no
                // IPI was credited or when the CFOP is one of the three credit-presumed ones.
                objRegistro_1020.Valor_IPI = new Decimal(0, 0, 0, false, (byte)2);
                if (impostoAcumulado.ValorImposto == 0)
                {
                    objRegistro_1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
                }
                else if (isPreseumido_uso_consumo)
                {
                    objRegistro_1020.Valor_Outras = impostoAcumulado.ValorContabil;
                    objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
                }
                else
                {
                    objRegistro_1020.Valor_Outras = new Decimal(0, 0, 0, false, (byte)2);
                    objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
                }
            }
            else
            {
                // PIS, COFINS and any other tax: all three split fields are zero.
                objRegistro_1020.Valor_Outras = new Decimal(0, 0, 0, false, (byte)2);
                objRegistro_1020.Valor_IPI = new Decimal(0, 0, 0, false, (byte)2);
                objRegistro_1020.Valor_Isentas = new Decimal(0, 0, 0, false, (byte)2);
            }
            objRegistro_1000.Registros_1020.Add(objRegistro_1020);
        }


        /// <summary>
        /// Builds one 1030 item line from the item and its taxes, plus the XML service data when
        /// given. Several fields are set and then overridden by later blocks, so the order of the
        /// blocks decides the final values.
        /// </summary>
        public static void AdicionarRegistro1030(Blocos_Entrada.Registro_1000 objRegistro_1000, clsNota_Fiscal_Terceiros_Item objNotaItem, DadosServicoNFSe objDadosServicoNFSe = null)
        {
            Blocos_Entrada.Registro_1030 objRegistro_1030 = new Blocos_Entrada.Registro_1030();
            objRegistro_1030.Codigo_Produto = objNotaItem.Produto?.Codigo;
            objRegistro_1030.Quantidade = Convert.ToDecimal(objNotaItem.Quantidade);
            // The line total is products plus IPI, without freight, expenses or discount.
            objRegistro_1030.Valor_Total = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor);
            // Initial base of products only; both IPI branches below replace it with the IPI
            // credit base.
            objRegistro_1030.Base_Calculo = Convert.ToDecimal(objNotaItem.Total_Produto);
            objRegistro_1030.Tipo_Lancamento = Blocos_Entrada.Registro_1030.TipoLancamento.ProdutoVinculadoNota;
            objRegistro_1030.Data = objNotaItem.Nota_Fiscal_Terceiros.Data_Emissao;
            objRegistro_1030.Codigo_Situacao_Tributaria = Converter_CST(objNotaItem.CST_ICMS?.ID);
            objRegistro_1030.CFOP = objNotaItem.CFOPP.ID;
            objRegistro_1030.Valor_Bruto_Produto = Convert.ToDecimal(objNotaItem.Total_Produto);
            objRegistro_1030.Valor_Desconto = Convert.ToDecimal(objNotaItem.Desconto_Rateado);
            objRegistro_1030.Valor_Unitario = Convert.ToDecimal(objNotaItem.Unitario);
            // The product's book value here is products, IPI and freight share only; insurance,
            // expenses and discount are not included, so it can differ from the value
            // AcumularImposto uses.
            objRegistro_1030.Valor_Contabil_Produto = Convert.ToDecimal(objNotaItem.Total_Produto + objNotaItem.IPI_Valor + objNotaItem.Frete_Rateado);
            objRegistro_1030.Base_Calculo_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_BC);
            objRegistro_1030.Aliquota_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Aliquota);
            objRegistro_1030.Valor_ICMS = Convert.ToDecimal(objNotaItem.ICMS_CREDITO_Valor);

            // ICMS-ST do item
            if (objNotaItem.ICMS_BC_ST > 0)
            {
                // ST fields are filled only when the item has a positive ST base; otherwise they
                // keep their defaults.
                objRegistro_1030.Base_Calculo_ICMS_ST = Convert.ToDecimal(objNotaItem.ICMS_BC_ST);
                objRegistro_1030.Aliquota_Substituicao_Tributaria = Convert.ToDecimal(objNotaItem.ICMS_Aliquota_ST);
                objRegistro_1030.Valor_SUBTRI = Convert.ToDecimal(objNotaItem.ICMS_Valor_ST);
            }

            // Sem IPI: CST 49
            if (objNotaItem.IPI_CREDITO_Valor == 0 && objNotaItem.IPI_Valor == 0)
            {
                // No IPI at all, credited or charged: CST 49, framing code 999 when the product
                // has none, and the whole item book value in outras.
                objRegistro_1030.Valor_IPI = 0;
                objRegistro_1030.Codigo_Tributacao_IPI = 49;
                objRegistro_1030.Aliquota_IPI = 0;
                objRegistro_1030.Enquadramento_IPI = objNotaItem.Produto.SPED_Codigo_Enquadramento_IPI?.ID?.ToString() ?? "999";
                objRegistro_1030.Base_Calculo = Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC);
                objRegistro_1030.Valor_Outras_IPI = objRegistro_1030.Valor_Contabil_Produto;
            }
            else if (objNotaItem.IPI_Valor > 0)
            {
                // Charged IPI: the credited values are written, and when nothing was credited the
                // item book value goes to outras. An item with no charged IPI but a positive
                // credit matches neither branch and keeps its IPI fields unset.
                objRegistro_1030.Valor_IPI = Convert.ToDecimal(objNotaItem.IPI_CREDITO_Valor);
                objRegistro_1030.Codigo_Tributacao_IPI = Converter_CST(objNotaItem.CST_IPI?.ID);
                objRegistro_1030.Aliquota_IPI = Convert.ToDecimal(objNotaItem.IPI_CREDITO_Aliquota);
                objRegistro_1030.Enquadramento_IPI = objNotaItem.Produto.SPED_Codigo_Enquadramento_IPI?.ID?.ToString() ?? "";
                objRegistro_1030.Base_Calculo = Convert.ToDecimal(objNotaItem.IPI_CREDITO_BC);

                if (objNotaItem.IPI_CREDITO_Valor <= 0)
                    objRegistro_1030.Valor_Outras_IPI = objRegistro_1030.Valor_Contabil_Produto;
            }

            // PIS and COFINS data are written only when the document tax is positive, but the
            // values written are the credited ones.
            if (objNotaItem.PIS_Valor > 0)
            {
                objRegistro_1030.CST_PIS = Converter_CST(objNotaItem.CST_PIS?.ID);
                objRegistro_1030.Base_Calculo_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_BC);
                objRegistro_1030.Aliquota_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_Aliquota);
                objRegistro_1030.Valor_PIS = Convert.ToDecimal(objNotaItem.PIS_CREDITO_Valor);
            }

            if (objNotaItem.COFINS_Valor > 0)
            {
                objRegistro_1030.CST_COFINS = Converter_CST(objNotaItem.CST_COFINS?.ID);
                objRegistro_1030.Base_Calculo_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_BC);
                objRegistro_1030.Aliquota_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Aliquota);
                objRegistro_1030.Valor_COFINS = Convert.ToDecimal(objNotaItem.COFINS_CREDITO_Valor);
            }

            // The unit comes from the product, not from the item's own unit used in the 0100.
            objRegistro_1030.Unidade_Comercializada = objNotaItem.Produto.Unidade_Medida.ID;
            objRegistro_1030.Movimentacao_Fisica_Produto = true;
            objRegistro_1030.Descricao_Complementar = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objNotaItem.Produto?.Descricao));
            objRegistro_1030.Valor_Frete = Convert.ToDecimal(objNotaItem.Frete_Rateado);
            objRegistro_1030.Valor_Seguro = 0;
            objRegistro_1030.Valor_Despesas_Acessorias = Convert.ToDecimal(objNotaItem.Despesas_Acessorias_Rateado);
            objRegistro_1030.Numero_DI = "";
            // Serviço de NFS-e — ISS, descrição e atividade vêm do XML
            if (objDadosServicoNFSe != null)
            {
                // For services the XML description replaces the product one, the ISS fields come
                // from the XML as they are (possibly null), and the code becomes activity plus
                // -SERV to match the 0100.
                if (!string.IsNullOrWhiteSpace(objDadosServicoNFSe.Descricao_Servico)) objRegistro_1030.Descricao_Complementar = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(objDadosServicoNFSe.Descricao_Servico));
                objRegistro_1030.Base_Calculo_ISSQN = objDadosServicoNFSe.Base_Calculo_ISS;
                objRegistro_1030.Aliquota_ISSQN = objDadosServicoNFSe.Aliquota_ISS;
                objRegistro_1030.Valor_ISSQN = objDadosServicoNFSe.Valor_ISS;
                if (!string.IsNullOrWhiteSpace(objDadosServicoNFSe.Codigo_Atividade)) objRegistro_1030.Codigo_Produto = objDadosServicoNFSe.Codigo_Atividade + "-SERV";
            }
            // Apenas se não estiver vazio
            if (objNotaItem.Produto.Codigo_CEST != string.Empty)
            {
                // Digits of the CEST as an int: 01.003.00 gives 100300; an empty CEST leaves the
                // field unset.
                objRegistro_1030.Codigo_CEST = Convert.ToInt32(Texto.Pegar_Numeros(objNotaItem.Produto.Codigo_CEST));
            }
            // The identifier copies the final code, so a service line is identified by its -SERV
            // code.
            objRegistro_1030.Identificador = objRegistro_1030.Codigo_Produto;
            objRegistro_1000.Registros_1030.Add(objRegistro_1030);
        }

        #region Registro 0160
        /// <summary>
        /// Adds the product-group record (0160) of an accumulator once per export, keyed by the
        /// group code as text. If the group table has no row, nothing is added and a later group
        /// with the same code queries again.
        /// </summary>
        private static void CriarRegistro0160_DoGrupo(BLC_Dominio objDominio, ConexaoSqlClient objConexao, int codigoGrupo)
        {
            string cod_part = codigoGrupo.ToString();

            // Vários produtos podem cair no mesmo grupo — cria o 0160 só uma vez por grupo
            if (objDominio.Registro_0000.Existe_Registro_0160(cod_part)) { return; }

            var sql = new StringBuilder();
            sql.Append("SELECT ");
            sql.Append("dgrup_codigo_grupo, ");
            sql.Append("dgrup_nome ");
            sql.Append("FROM Dominio_Grupo_Produtos ");
            sql.Append($"WHERE dgrup_codigo_grupo = {codigoGrupo}");
            var ds = objConexao.Carregar_DataSet(sql.ToString());

            // Only the first row is used; the name is stripped of accents and special characters.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow drow = ds.Tables[0].Rows[0];
                var objRegistro = new Blocos_Entrada.Registro_0160();
                objRegistro.Codigo_Reduzido = drow["dgrup_codigo_grupo"].ToString();
                objRegistro.Descricao_Grupo = Texto.Remover_Acentos(Texto.Remover_Caracter_Especial(drow["dgrup_nome"].ToString()));
                objDominio.Registro_0000.Registros_0160.Add(objRegistro);
            }
        }
        #endregion

        #region Registro_Log
        /// <summary>
        /// Log for service notes, which skip the ICMS/IPI checks: AVISO when no XML data was read,
        /// otherwise OK with the number of 1020 retention lines, which is 0 when nothing was
        /// withheld.
        /// </summary>
        private static void Registrar_Log_Servico(Blocos_Entrada.Registro_1000 objRegistro_1000,
            clsNota_Fiscal_Terceiros objNotaFiscalTerceiro, DadosServicoNFSe objDadosServicoNFSe)
        {
            string nota = objNotaFiscalTerceiro.Numero.ToString();
            string ctx = $"Serviço | Fornec: {objRegistro_1000.Inscricao_Fornecedor} | Nota: R$ {objRegistro_1000.Valor_Contabil.GetValueOrDefault():N2}";
            if (objDadosServicoNFSe == null)
                OnLog_StatusEvent("AVISO", nota, ctx + " | XML da NFS-e Nacional não encontrado: a nota sai sem as retenções (1020)");
            else
                OnLog_StatusEvent("OK", nota, $"{ctx} | ICMS/IPI não se aplicam | Retenções no 1020: {objRegistro_1000.Registros_1020.Count}");
        }

        /// <summary>
        /// Compares the 1000 book value with the summed book values of its 1020 lines for one tax
        /// and reports the outcome. A difference above 0.10 appends a line to a monthly text file
        /// named after the start month and raises a DIFERENÇA event; otherwise it raises OK. For
        /// example 280 against lines of 180 and 100 is OK, while 280 against 250 logs a difference
        /// of 30.00.
        /// </summary>
        private static void ValidarImposto_GerarLog(Blocos_Entrada.Registro_1000 objRegistro_1000,
            clsNota_Fiscal_Terceiros objNotaFiscalTerceiro, DateTime dData_Inicio, Blocos_Entrada.Registro_1020.CodigoImposto tipoImposto)
        {
            try
            {
                // Lines with a null book value count as 0.
                decimal somaVlr1020 = objRegistro_1000.Registros_1020
                    .Where(r => r.Codigo_Imposto == tipoImposto)
                    .Sum(r => r.Valor_Contabil ?? 0);

                decimal valorContabilMaster = objRegistro_1000.Valor_Contabil ?? 0;

                // Absolute difference, so a sum too high and a sum too low are treated alike.
                decimal difImposto = Math.Abs(valorContabilMaster - somaVlr1020);
                decimal tolerancia = 0.10m;

                // A gap of exactly 0.10 passes; only a larger gap is logged.
                if (difImposto > tolerancia)
                {
                    // The folder is created when missing and the file appended to, so several runs
                    // for one month collect in the same file.
                    string sCaminhoArquivo = @"C:\Temp";
                    System.IO.Directory.CreateDirectory(sCaminhoArquivo);

                    string sNomeArquivo = $"Validacao_Impostos_{dData_Inicio:yyyyMM}.txt";
                    string sCaminhoCompleto = System.IO.Path.Combine(sCaminhoArquivo, sNomeArquivo);

                    var linha = new StringBuilder();
                    linha.Append($"{DateTime.Now:dd/MM/yyyy HH:mm:ss}|");
                    linha.Append($"IMPOSTO:{tipoImposto}|");
                    linha.Append($"NF:{objNotaFiscalTerceiro.Numero}|");
                    linha.Append($"Serie:{objNotaFiscalTerceiro.Serie}|");
                    linha.Append($"Fornec:{objRegistro_1000.Inscricao_Fornecedor}|");
                    linha.Append($"VlrNota:{valorContabilMaster:N2}|");
                    linha.Append($"Soma1020:{somaVlr1020:N2}|");
                    linha.Append($"Dif:{difImposto:N2}");
                    linha.AppendLine();

                    System.IO.File.AppendAllText(sCaminhoCompleto, linha.ToString());

                    System.Diagnostics.Debug.WriteLine($"⚠️ DIVERGÊNCIA {tipoImposto} - NF:{objNotaFiscalTerceiro.Numero} - Dif: R$ {difImposto:N2}");
                    OnLog_StatusEvent("DIFERENÇA", objNotaFiscalTerceiro.Numero.ToString(),
                        $"{tipoImposto} | Fornec: {objRegistro_1000.Inscricao_Fornecedor} | Nota: R$ {valorContabilMaster:N2} | 1020: R$ {somaVlr1020:N2} | Dif: R$ {difImposto:N2}");
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine($"✓ {tipoImposto} OK - NF:{objNotaFiscalTerceiro.Numero} - Dif: R$ {difImposto:N4}");
                    OnLog_StatusEvent("OK", objNotaFiscalTerceiro.Numero.ToString(),
                        $"{tipoImposto} | Fornec: {objRegistro_1000.Inscricao_Fornecedor} | Nota: R$ {valorContabilMaster:N2}");
                }
            }
            catch (Exception ex)
            {
                // Any error, such as the file not being writable, goes to debug output only, and
                // no event is raised for this check.
                System.Diagnostics.Debug.WriteLine($"Erro ao validar {tipoImposto}: {ex.Message}");
            }
        }
        #endregion
        #endregion
        #region "Ajustes das notas de terceiros (tela frmDominio)"
        // Written from their caller, frmDominio ("Vincular XML" and "Acertar sufixo"): no part holds these listings, so
        // they come through the procedures this class's names give (sp_clsArquivo_Dominio_<method>), with the branch and
        // the period as parameters, and read the columns the screen reads.

        /// <summary>
        /// The NFS-e and CT-e of the branch entered in the period that have no access key, one row a note: fiin_id,
        /// fiin_code, fiin_fimo_fkey, participante_documento, and the repository's XMLs of the same issuer and number
        /// (qtd_xml, with dftx_caminho and dftx_chave of the one found).
        /// </summary>
        public static Exception Listar_Notas_Sem_Chave(ConexaoSqlClient objConexao, string sFilial_ID, DateTime dData_Inicio, DateTime dData_Final, ref DataTable dtNotas)
        {
            // Returns null on success or the exception; dtNotas is replaced only when the
            // procedure succeeds, so on failure it keeps what the caller passed.
            try
            {
                dtNotas = Carregar_Periodo(objConexao, "sp_clsArquivo_Dominio_Listar_Notas_Sem_Chave", sFilial_ID, dData_Inicio, dData_Final);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// The suffix suggested for the items of a service note that have none. Mttsf_ID is empty when no source gave
        /// one, and Motivo then says why.
        /// </summary>
        public class Sugestao_Sufixo_NFSe
        {
            public int Fiin_ID { get; set; }
            public string Numero { get; set; }
            public string Modelo { get; set; }
            public string Participante { get; set; }
            public string Codigo_Atividade { get; set; }
            public int? Mttsf_ID { get; set; }
            public string Sufixo_Descricao { get; set; }
            public string Origem { get; set; }
            public string Motivo { get; set; }
            /// <summary>The items (fiit_id) that take this suffix.</summary>
            public List<int> Itens { get; set; } = new List<int>();
        }

        /// <summary>
        /// The service notes (SV, 42, 45) of the branch entered in the period with items that have no suffix. For each
        /// note the activity code is read from its XML (an NFS-e; 42 and 45 have none), and the host gives each item's
        /// suffix with its source (the Domínio accumulator sheet or the supplier's last note of the same movement type)
        /// or the reason there is none; items with the same suggestion make one suggestion.
        /// </summary>
        public static Exception Listar_Sugestoes_Sufixo_NFSe(ConexaoSqlClient objConexao, string sFilial_ID, DateTime dData_Inicio, DateTime dData_Final,
            Pegar_XML_Nota_Terceiros_Handler fnPegar_XML_Nota, ref List<Sugestao_Sufixo_NFSe> lstSugestoes)
        {
            try
            {
                // The caller's list is replaced at the start and filled note by note, so when an
                // error occurs it still holds the suggestions of the notes finished before it.
                lstSugestoes = new List<Sugestao_Sufixo_NFSe>();
                foreach (DataRow drNota in Carregar_Periodo(objConexao, "sp_clsArquivo_Dominio_Listar_Sugestoes_Sufixo_NFSe", sFilial_ID, dData_Inicio, dData_Final).Rows)
                {
                    int iFiin_ID = Convert.ToInt32(drNota["fiin_id"]);
                    string sNumero = drNota["fiin_code"].ToString().Trim();
                    string sModelo = drNota["fiin_fimo_fkey"].ToString().Trim();
                    string sParticipante = Documentos.Limpar_CNPJ_CPF(drNota["participante_documento"].ToString());
                    // The activity code is read only for models in the NFSe list; an XML that
                    // cannot be read logs AVISO and leaves the activity null, while malformed XML
                    // ends the listing with the returned exception.
                    string sAtividade = Classificar_Modelo_Processamento(sModelo) == eModelo_Processamento.NFSe
                        ? ExtrairDadosServico_NFSe(objConexao, drNota["fiin_pkey"].ToString(), iFiin_ID, sNumero, sParticipante, fnPegar_XML_Nota)?.Codigo_Atividade
                        : null;

                    Stored_Procedure objSP = new Stored_Procedure("sp_clsArquivo_Dominio_Listar_Sugestoes_Sufixo_NFSe_Itens");
                    objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
                    // A null activity is sent as DBNull so the procedure receives SQL NULL.
                    objSP.Adicionar_Parametro("@Codigo_Atividade", SqlDbType.VarChar, (object)sAtividade ?? DBNull.Value);
                    objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                    lstSugestoes.AddRange(Agrupar_Sugestoes_Sufixo(objSP.Retorno_DataSet.Tables[0], iFiin_ID, sNumero, sModelo, sParticipante, sAtividade));
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// One suggestion for each suffix (mttsf_id, mttsf_descricao, origem) or reason (motivo) of the note's item rows
        /// (fiit_id), in the order they first come.
        /// </summary>
        public static List<Sugestao_Sufixo_NFSe> Agrupar_Sugestoes_Sufixo(DataTable dtItens, int iFiin_ID, string sNumero, string sModelo, string sParticipante, string sAtividade)
        {
            // Groups item rows by the triple suffix, origin and reason, keeping first-appearance
            // order. Rows (5, A, empty), (null, empty, B) and (5, A, empty) give two suggestions,
            // the first holding two items. A NULL suffix becomes null, and two nulls compare
            // equal, so items without suffix and with the same reason join one suggestion.
            var lstSugestoes = new List<Sugestao_Sufixo_NFSe>();
            foreach (DataRow dr in dtItens.Rows)
            {
                int? iMttsf_ID = dr["mttsf_id"] == DBNull.Value ? (int?)null : Convert.ToInt32(dr["mttsf_id"]);
                string sOrigem = dr["origem"].ToString().Trim();
                string sMotivo = dr["motivo"].ToString().Trim();
                Sugestao_Sufixo_NFSe objSugestao = lstSugestoes.FirstOrDefault(s => s.Mttsf_ID == iMttsf_ID && s.Origem == sOrigem && s.Motivo == sMotivo);
                if (objSugestao == null)
                {
                    // The suffix description is taken from the first row of each group.
                    objSugestao = new Sugestao_Sufixo_NFSe
                    {
                        Fiin_ID = iFiin_ID, Numero = sNumero, Modelo = sModelo, Participante = sParticipante, Codigo_Atividade = sAtividade,
                        Mttsf_ID = iMttsf_ID, Sufixo_Descricao = dr["mttsf_descricao"].ToString().Trim(), Origem = sOrigem, Motivo = sMotivo
                    };
                    lstSugestoes.Add(objSugestao);
                }
                // Each row adds its item id; an item appearing twice is listed twice.
                objSugestao.Itens.Add(Convert.ToInt32(dr["fiit_id"]));
            }
            return lstSugestoes;
        }

        /// <summary>
        /// Gives the suggestion's suffix to each of its items that still has none; iItens counts the items changed.
        /// </summary>
        public static Exception Gravar_Sufixo_NFSe(ConexaoSqlClient objConexao, Sugestao_Sufixo_NFSe objSugestao, ref int iItens)
        {
            // Reset first, so on failure the count returned alongside the exception covers only
            // the items saved before it.
            iItens = 0;
            try
            {
                foreach (int iFiit_ID in objSugestao.Itens)
                {
                    var objItem = new clsNota_Fiscal_Terceiros_Item(null, objConexao) { ID = iFiit_ID };
                    // Items that no longer load or already have a suffix are left untouched and
                    // not counted, so running it twice changes nothing more.
                    if (!objItem.Carregar() || objItem.Tipo_Movimento_Sufixo != null) continue;
                    // A suggestion with a null Mttsf_ID throws at its first eligible item, before
                    // anything is saved, and comes back as the returned exception.
                    objItem.Tipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(null, objConexao) { ID = objSugestao.Mttsf_ID.Value.ToString() };
                    objItem.Salvar();
                    iItens++;
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Runs a procedure that takes the branch and the period and returns its first result
        /// table. Exceptions are not caught here; both public callers turn them into returned
        /// exceptions.
        /// </summary>
        private static DataTable Carregar_Periodo(ConexaoSqlClient objConexao, string sProcedure, string sFilial_ID, DateTime dData_Inicio, DateTime dData_Final)
        {
            Stored_Procedure objSP = new Stored_Procedure(sProcedure);
            objSP.Adicionar_Parametro("@Filial_ID", SqlDbType.VarChar, sFilial_ID);
            objSP.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, dData_Inicio);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objSP.Retorno_DataSet.Tables[0];
        }
        #endregion
    }
}
