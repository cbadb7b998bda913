/*
 * Computes the bank collection fees carried on the detail lines of a CNAB return file, groups them
 * by occurrence date (or write-off date), and can turn each date into one payable bill. Carregar
 * loads the fee-bill configuration, the cost-centre split and the keys of fees already recorded,
 * and Carregar_Anteriores adds the keys of no-receivable fee lines from earlier return files.
 * Montar then rebuilds Dias from the matched Titulo_Retorno list, leaving out fees already counted
 * and writing a note on each line. Validar checks the configuration against the database, and
 * Gravar saves one payable per day, links it to the batch and writes off the part the bank already
 * kept. Montar has to run before Validar and Gravar, since both read Dias.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using CALTARIX;

using CALTARIX.Bancario.CNAB;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    /// <summary>A tarifa de cobrança das linhas do retorno: soma as tarifas por data, sem repetir as que já
    /// entraram no mesmo arquivo ou em retornos anteriores, e gera, se configurado, um título a pagar por
    /// data com o total das tarifas</summary>
    public class Tarifa_Retorno
    {
    #region Constantes

        /// <summary>Tipo de movimento financeiro da emissão do título de tarifa</summary>
        private const string cntMovimento_Emissao = "010001";
        /// <summary>
        /// Maximum lengths that _Cortar applies to the bill's description and document before it is
        /// saved.
        /// </summary>
        private const int cntTamanho_Descricao = 120;
        private const int cntTamanho_Documento = 20;

    #endregion

    #region Propriedades

        /// <summary>Gera o título a pagar das tarifas do retorno</summary>
        public bool Lancar_Titulo { get; set; }

        /// <summary>Carrega a configuração do título de tarifa, o rateio de centro de custo e as tarifas já
        /// gravadas em retornos anteriores</summary>
        internal void Carregar(DataTable dtConfiguracao, DataTable dtCentros, DataTable dtJa_Gravadas)
        {
            // Resets first, so a configuration table with no rows leaves the fee bill off and the
            // IDs empty instead of keeping values from an earlier call.
            Lancar_Titulo = false;
            Plano_Contas_ID = Tipo_Pagamento_ID = Fornecedor_ID = string.Empty;
            if (dtConfiguracao.Rows.Count > 0)
            {
                DataRow row = dtConfiguracao.Rows[0];

                // A DBNull flag reads as false; the ID columns go through ToString, so a DBNull ID
                // becomes an empty string.
                Lancar_Titulo = row["bacr_tarifa_titulo"] != DBNull.Value && Convert.ToBoolean(row["bacr_tarifa_titulo"]);
                Fornecedor_ID = row["bacr_tarifa_dist_fkey"].ToString().Trim();
                Plano_Contas_ID = row["bacr_tarifa_cafl_fkey"].ToString().Trim();
                Tipo_Pagamento_ID = row["bacr_tarifa_acpa_fkey"].ToString().Trim();
            }

            // One key/percentage pair per row, in table order; a repeated cost-centre key stays as
            // a separate entry.
            Centros_Custo = (from DataRow row in dtCentros.Rows select new KeyValuePair<string, decimal>(row["bacrc_acco_fkey"].ToString().Trim(), Convert.ToDecimal(row["bacrc_percentual"]))).ToList();

            // Keys are built with the same three parts that Montar uses for lines with a
            // receivable: receivable id, occurrence code and date.
            myJa_Gravadas = new HashSet<string>(from DataRow row in dtJa_Gravadas.Rows select _Chave_Gravada(row["tore_pkey"].ToString(), row["barv_Code"].ToString(), Convert.ToDateTime(row["Data_Ocorrencia"])));
            // The snapshot is taken after everything is loaded, so Alterada starts false and turns
            // true only when a property is edited later.
            myOriginal = _Configuracao();
        }

        /// <summary>
        /// Builds a comparable text of the configuration: the flag, the three trimmed IDs, then the
        /// cost centres sorted by key with two decimals, e.g. "True|F1|P2||A=60.00;B=40.00".
        /// Sorting means a mere reordering of the centres is not a change, and 33.333 and 33.334
        /// both print as 33.33. Movimento_Baixa_ID is not part of it, so editing it does not make
        /// Alterada true.
        /// </summary>
        private string _Configuracao()
        {
            return string.Format("{0}|{1}|{2}|{3}|", Lancar_Titulo, Fornecedor_ID.Trim(), Plano_Contas_ID.Trim(), Tipo_Pagamento_ID.Trim()) +
                   string.Join(";", from c in Centros_Custo orderby c.Key select string.Format("{0}={1:0.00}", c.Key.Trim(), c.Value));
        }
        /// <summary>
        /// Compares the current text with the snapshot from Carregar; before any Carregar the
        /// snapshot is empty, and since the text always contains "|", it reads true.
        /// </summary>
        public bool Alterada
        {
            get { return _Configuracao() != myOriginal; }
        }
        /// <summary>
        /// Writes the cost centres in list order as key;percent joined by "|", e.g.
        /// "A;60.00|B;40.00"; the invariant culture keeps the decimal separator a dot whatever the
        /// user's culture.
        /// </summary>
        internal string Centros_Gravacao()
        {
            return string.Join("|", from c in Centros_Custo select c.Key.Trim() + ";" + c.Value.ToString("0.00", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Trimmed receivable id, trimmed occurrence code and the date as yyyyMMdd, joined by "|";
        /// the time of day never reaches the key.
        /// </summary>
        private static string _Chave_Gravada(string sTore, string sCodigo, DateTime dData)
        {
            return sTore.Trim() + "|" + sCodigo.Trim() + "|" + dData.ToString("yyyyMMdd");
        }
        /// <summary>
        /// Empty until Carregar runs, so at that point no fee counts as already recorded.
        /// </summary>
        private HashSet<string> myJa_Gravadas = new HashSet<string>();

    #region Linhas sem título

        /// <summary>A linha traz a identificação da empresa ou o número do documento do boleto</summary>
        internal static bool Eh_Boleto_Sem_Titulo(Linha_Retorno l)
        {
            // Montar treats a no-receivable line with neither field as a bank-side line without a
            // boleto and leaves its fee out of the sum.
            return l.Identificacao_Empresa.Length > 0 || l.Numero_Documento.Length > 0;
        }

        /// <summary>
        /// Identifies a fee line by company id, document number, our number, occurrence code, date,
        /// fee amount and comma-joined reasons. The same key is used for earlier files and for
        /// repeats inside the current file, so two lines count as one only when all of these match.
        /// </summary>
        private static string _Chave_Linha(Linha_Retorno l, DateTime dData)
        {
            return string.Format(
                "{0}|{1}|{2}|{3}|{4:yyyyMMdd}|{5}|{6}",
                l.Identificacao_Empresa, l.Numero_Documento, l.Nosso_Numero, l.Codigo_Ocorrencia, dData, l.Tarifa, string.Join(",", l.Motivos));
        }
        private HashSet<string> myAnteriores_Sem_Titulo = new HashSet<string>();

        /// <summary>As tarifas dos boletos sem título que vieram nos retornos anteriores, para que a mesma tarifa
        /// não entre de novo na soma</summary>
        internal void Carregar_Anteriores(IEnumerable<byte[]> listConteudos)
        {
            // A new set on each call, so keys from a previous call do not survive.
            myAnteriores_Sem_Titulo = new HashSet<string>();

            foreach (byte[] bytes in listConteudos)
            {
                // Same filter that Montar applies to lines without a receivable: a positive fee
                // and a company id or document number.
                foreach (Linha_Retorno l in Leitor_Retorno.Ler(bytes).Linhas.Where(x => x.Tarifa > 0 && Eh_Boleto_Sem_Titulo(x)))
                {
                    // Occurrence date first, write-off date as fallback; a line with neither
                    // cannot be keyed and is skipped, as Montar also does.
                    DateTime? dData = l.Data_Ocorrencia ?? l.Data_Baixa;
                    if (dData == null) { continue; }

                    myAnteriores_Sem_Titulo.Add(_Chave_Linha(l, dData.Value.Date));
                }
            }
        }

    #endregion

    #endregion

    #region Soma

        /// <summary>A soma das tarifas, agrupada por data de ocorrência (ou de baixa): cada data distinta vira
        /// um título a pagar. Tarifas já lançadas em retorno anterior ou repetidas no arquivo entram uma vez só</summary>
        internal void Montar(List<Titulo_Retorno> listTitulos)
        {
            // Rebuilt from scratch on every call; the list is cleared before the loop and replaced
            // by the ordered result at the end.
            Dias.Clear();

            // vistas holds the keys counted in this run, to catch repeats inside the file; dias
            // groups the fees by date part.
            HashSet<string> vistas = new HashSet<string>();
            Dictionary<DateTime, Dia> dias = new Dictionary<DateTime, Dia>();

            foreach (Titulo_Retorno t in listTitulos.Where(x => x.Linha.Tarifa > 0))
            {
                Linha_Retorno l = t.Linha;

                // Cleared first, so a line that is evaluated again does not keep a true from an
                // earlier run.
                t.Tarifa_Na_Soma = false;

                // Lines without a receivable are checked against the earlier files' lines, and
                // lines with one against the recorded keys loaded by Carregar.
                bool bSem_Titulo = t.Situacao == Titulo_Retorno.eSituacao.Nao_Achado;

                if (bSem_Titulo && !Eh_Boleto_Sem_Titulo(l))
                {
                    t.Informar(string.Format("Tarifa de {0:N2} fora da soma: linha do banco sem boleto, que repete as tarifas das demais linhas.", l.Tarifa));
                    continue;
                }

                DateTime? dData = l.Data_Ocorrencia ?? l.Data_Baixa;

                if (dData == null)
                {
                    t.Informar(string.Format("Tarifa de {0:N2} fora da soma: linha sem data de ocorrência.", l.Tarifa));
                    continue;
                }

                // Only the date part goes into the key, so two lines differing just in time of day
                // are treated as the same fee.
                string cChave = _Chave_Linha(l, dData.Value.Date);

                //  A mesma tarifa já lançada em retorno anterior
                bool bJa_Lancada = bSem_Titulo ? myAnteriores_Sem_Titulo.Contains(cChave) : myJa_Gravadas.Contains(_Chave_Gravada(t.Tore_Pkey, l.Codigo_Ocorrencia, dData.Value.Date));

                if (bJa_Lancada)
                {
                    t.Informar(string.Format("Tarifa de {0:N2} já informada em retorno anterior: não entra de novo na soma.", l.Tarifa));
                    continue;
                }

                // HashSet.Add returns false when the key is already there, so only the first line
                // with a given key is summed. This runs after the earlier-return test, so a fee
                // already recorded is reported as such and not as a repeat.
                if (!vistas.Add(cChave))
                {
                    t.Informar(string.Format("Tarifa de {0:N2} repetida no arquivo: entra uma vez só na soma.", l.Tarifa));
                    continue;
                }

                t.Tarifa_Na_Soma = true;

                if (bSem_Titulo)
                {
                    t.Informar(string.Format("Tarifa de {0:N2} entra na soma: o banco cobra a tarifa do boleto mesmo sem título no sistema.", l.Tarifa));
                }

                // Example: fees of 1.50, 1.50 (different our numbers) and 2.00 on one date plus
                // 1.50 on another give two Dia entries, one of 5.00 with quantity 3 and one of
                // 1.50 with quantity 1.
                if (!dias.TryGetValue(dData.Value.Date, out Dia dia))
                {
                    dia = new Dia { Data = dData.Value.Date };
                    dias.Add(dia.Data, dia);
                }

                dia.Valor += l.Tarifa;
                dia.Quantidade++;

                //  Tarifa que o banco já descontou do crédito da liquidação
                if (t.Ocorrencia_Liquida && l.Valor_Creditado > 0 && l.Valor_Creditado + l.Tarifa == l.Valor_Pago)
                {
                    // Counted only for a liquidating occurrence with a positive credit where
                    // credit plus fee equals the paid amount exactly, e.g. paid 100.00, credited
                    // 98.50, fee 1.50.
                    dia.Quantidade_Descontada_Credito++;
                    dia.Valor_Descontado_Credito += l.Tarifa;
                }
            }

            // Sorted by date, so Gravar numbers the documents in date order.
            Dias = dias.Values.OrderBy(d => d.Data).ToList();
        }
    #endregion

    #region Validações

        /// <summary>
        /// Adds a message to listProblemas for each problem found. Missing fields are errors only
        /// when a bill will be launched, but any ID that is filled in is looked up in the database.
        /// </summary>
        internal void Validar(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, string sFilial_ID, List<string> listProblemas)
        {
            bool bLanca = Lancar_Titulo && Tem_Tarifa;

            // Nothing is checked when no bill will be launched and the loaded configuration is
            // unchanged.
            if (!bLanca && !Alterada) { return; }

            // A write-off movement is needed only when some fee was already kept by the bank out
            // of the credit.
            if (bLanca && Total_Descontado_Credito > 0 && string.IsNullOrWhiteSpace(Movimento_Baixa_ID))
            {
                listProblemas.Add(string.Format("O banco já descontou {0:N2} de tarifa do crédito. Escolha, em \"Parâmetros da Tarifa...\", o movimento da baixa do título de tarifa.", Total_Descontado_Credito));
            }
            if (bLanca && string.IsNullOrWhiteSpace(sFilial_ID))
            {
                listProblemas.Add("A conta de cobrança não tem filial: o título de tarifa precisa dela.");
            }

            if (string.IsNullOrWhiteSpace(Fornecedor_ID))
            {
                if (bLanca) { listProblemas.Add("Escolha o fornecedor (o banco) do título de tarifa."); }
            }
            else
            {
                // Carregar returning false means the supplier was not found; an inactive supplier
                // is reported separately.
                clsFornecedor objFornecedor = new clsFornecedor(objSessao, objConexao) { ID = Fornecedor_ID };

                if (!objFornecedor.Carregar())
                {
                    listProblemas.Add("O fornecedor do título de tarifa (" + Fornecedor_ID + ") não foi localizado.");
                }
                else if (objFornecedor.Situacao == clsFornecedor.eSituacao.Inativo)
                {
                    listProblemas.Add("O fornecedor do título de tarifa (" + objFornecedor.Razao_Social + ") está inativo.");
                }
            }
            if (string.IsNullOrWhiteSpace(Plano_Contas_ID))
            {
                if (bLanca) { listProblemas.Add("Escolha o plano de contas do título de tarifa."); }
            }
            else
            {
                clsConta_Fluxo_Caixa objPlano = new clsConta_Fluxo_Caixa(objSessao, objConexao) { ID = Plano_Contas_ID };

                if (!objPlano.Carregar())
                {
                    listProblemas.Add("O plano de contas do título de tarifa (" + Plano_Contas_ID + ") não foi localizado.");
                }
                else if (objPlano.Inativo)
                {
                    listProblemas.Add("O plano de contas do título de tarifa (" + objPlano.Nome + ") está inativo.");
                }
                else if (objPlano.Natureza == clsConta_Fluxo_Caixa.eNatureza.Ingresso)
                {
                    // The fee bill is an expense, so a chart-of-accounts entry of inflow nature is
                    // rejected.
                    listProblemas.Add("O plano de contas do título de tarifa (" + objPlano.Nome + ") é de entrada. Escolha um de saída.");
                }
            }

            // The payment type is optional and is checked only when filled in.
            if (!string.IsNullOrWhiteSpace(Tipo_Pagamento_ID))
            {
                if (!new clsTipo_Pagamento(objSessao, objConexao) { ID = Tipo_Pagamento_ID }.Carregar())
                {
                    listProblemas.Add("O tipo de pagamento do título de tarifa (" + Tipo_Pagamento_ID + ") não foi localizado.");
                }
            }
            if (Centros_Custo.Count == 0)
            {
                if (bLanca) { listProblemas.Add("Informe o centro de custo do título de tarifa."); }
                // Returns early: with no cost centres there is no sum or lookup to do.
                return;
            }

            // Exact decimal comparison: 33.33 + 33.33 + 33.33 gives 99.99 and is reported.
            if (Centros_Custo.Sum(c => c.Value) != 100M)
            {
                listProblemas.Add(string.Format("O rateio de centro de custo do título de tarifa soma {0:N2}%. Tem de somar 100%.", Centros_Custo.Sum(c => c.Value)));
            }
            foreach (KeyValuePair<string, decimal> centro in Centros_Custo)
            {
                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(objSessao, objConexao) { ID = centro.Key };

                if (!objCentro.Carregar()) { listProblemas.Add("O centro de custo " + centro.Key + " do título de tarifa não foi localizado."); }
            }
        }
    #endregion

    #region Gravação

        /// <summary>Gera um título a pagar por data de tarifa e vincula cada um, pelo lote, às tarifas do
        /// retorno. A parte que o banco já descontou do crédito é baixada no título com o movimento de baixa
        /// informado, na conta de crédito</summary>
        internal void Gravar(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao, string sFilial_ID, long lSequencial, string sNome_Arquivo, string sConta_Descricao, int iLote, clsConta_Bancaria objConta_Credito, clsTipo_Movimento_Financeiro objMovimento_Baixa, DateTime dHoje)
        {
            // Without the flag or without Dias, nothing is saved.
            if (!Lancar_Titulo || !Tem_Tarifa) { return; }

            int iDia = 0;

            foreach (Dia dia in Dias)
            {
                iDia++;

                // With a single day, the description has no date and the document no suffix; with
                // several days, the description gets dd/MM and the document "-n", e.g. sequential
                // 57 over two days gives "RET 57-1" and "RET 57-2".
                bool bVarios = Dias.Count > 1;

                clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(objSessao, objConexao);

                objTitulo.Filial = new clsFilial(objSessao, objConexao) { ID = sFilial_ID };
                objTitulo.Fornecedor = new clsFornecedor(objSessao, objConexao) { ID = Fornecedor_ID };
                objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(objSessao, objConexao) { ID = Plano_Contas_ID };

                if (!string.IsNullOrWhiteSpace(Tipo_Pagamento_ID))
                {
                    objTitulo.Tipo_Pagamento = new clsTipo_Pagamento(objSessao, objConexao) { ID = Tipo_Pagamento_ID };
                }

                // The issue movement type is always the fixed constant, not part of the
                // configuration.
                objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(objSessao, objConexao) { ID = cntMovimento_Emissao };
                objTitulo.Centros_Custo_Rateio = Centros_Custo.Select(c =>
                    new clsCentro_Custo_Receita_Rateio { Centro_Custo_Receita = new clsCentro_Custo_Receita(objSessao, objConexao) { ID = c.Key }, Percentual_Rateio = c.Value }).ToList();

                objTitulo.Descricao = _Cortar(string.Format("TARIFAS COBRANÇA RET {0}", lSequencial) + (bVarios ? string.Format(" {0:dd/MM}", dia.Data) : string.Empty), cntTamanho_Descricao);
                objTitulo.Documento = _Cortar(string.Format("RET {0}", lSequencial) + (bVarios ? string.Format("-{0}", iDia) : string.Empty), cntTamanho_Documento);
                objTitulo.Data_Emissao = dia.Data;
                // The due date is the fee date itself.
                objTitulo.Vencimento_Atual = dia.Data;
                objTitulo.Numero_Parcela = 1;
                objTitulo.Valor_Emissao = dia.Valor;
                // The note tells how much was already written off from the credit and that the
                // rest is left for reconciliation.
                objTitulo.Observacoes = string.Format("Tarifas do retorno de cobrança nº {0}", lSequencial) +
                                        (string.IsNullOrWhiteSpace(sNome_Arquivo) ? string.Empty : " (arquivo " + sNome_Arquivo + ")") +
                                        string.Format(", conta {0}. {1} tarifa(s) com data de {2:dd/MM/yyyy}, total {3:N2}.", sConta_Descricao, dia.Quantidade, dia.Data, dia.Valor) +
                                        " A tarifa de cada boleto fica no histórico CNAB do título a receber." +
                                        (dia.Valor_Descontado_Credito > 0 ? string.Format(" O banco já descontou {0:N2} do crédito: esse valor nasce baixado na conta de crédito.", dia.Valor_Descontado_Credito) : string.Empty) +
                                        (dia.Valor_Descontado_Credito < dia.Valor ? " O restante se baixa na conciliação, quando o débito do banco aparecer no extrato." : string.Empty);
                objTitulo.Salvar();

                //  Só agora o título existe para ser apontado às tarifas (o número do título vem do Salvar)
                CALTARIX.Stored_Procedure objVinculo = new CALTARIX.Stored_Procedure("sp_Negocios_Retorno_Cobranca_Lote_Tarifa");

                // Each day's bill is passed to the procedure with the same batch number, iLote.
                objVinculo.Adicionar_Parametro("@topa_pkey", System.Data.SqlDbType.Char, objTitulo.Pkey, false);
                objVinculo.Adicionar_Parametro("@Lote", System.Data.SqlDbType.Int, iLote, false);
                objConexao.Executar_Stored_Procedure(objVinculo);

                // Only the part already kept by the bank is written off, on the fee date and in
                // the credit account; the rest of the bill stays open.
                if (dia.Valor_Descontado_Credito > 0)
                {
                    string sObservacao = _Cortar(string.Format("TARIFA COBRANÇA RETORNO CNAB {0}", lSequencial), 255);

                    objTitulo.Movimentar(objMovimento_Baixa, dia.Data, dia.Valor_Descontado_Credito, "Tarifa descontada do crédito pelo banco", objConta_Credito, dia.Data, null,
                                         sObservacao, objTitulo.Documento, objTitulo.Tipo_Pagamento, dia.Data <= dHoje, false, null,
                                         iLote, string.Empty, null);
                }

                // Recorded so the caller can tell which payable each day produced.
                dia.Titulo_Pagar_Pkey = objTitulo.Pkey;
            }
        }
        private static string _Cortar(string sTexto, int iTamanho)
        {
            // Truncates to the given length, e.g. the document is cut to 20 characters.
            return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;
        }
    #endregion

    #region Totais

        /// <summary>Soma das tarifas que o banco já descontou do crédito</summary>
        public decimal Total_Descontado_Credito
        {
            // Derived from Dias, so the totals reflect the last Montar and are zero before it.
            get { return Dias.Sum(d => d.Valor_Descontado_Credito); }
        }
        public decimal Total
        {
            get { return Dias.Sum(d => d.Valor); }
        }
        public bool Tem_Tarifa
        {
            // False before Montar, and false also when every fee was left out of the sum.
            get { return Dias.Count > 0; }
        }

    #endregion

        /// <summary>Movimento de baixa do título de tarifa, para a parte que o banco já descontou do crédito</summary>
        public string Movimento_Baixa_ID { get; set; } = string.Empty;
        public string Fornecedor_ID { get; set; } = string.Empty;
        public string Plano_Contas_ID { get; set; } = string.Empty;
        public string Tipo_Pagamento_ID { get; set; } = string.Empty;

        /// <summary>Percentual de rateio por centro de custo (tem de somar 100)</summary>
        public List<KeyValuePair<string, decimal>> Centros_Custo { get; set; } = new List<KeyValuePair<string, decimal>>();
        /// <summary>
        /// Only Montar replaces this list, with one entry per distinct date, ordered by date.
        /// </summary>
        public List<Dia> Dias { get; private set; } = new List<Dia>();
        /// <summary>A configuração carregada, para saber se o usuário alterou algo</summary>
        private string myOriginal = string.Empty;

    #region Dia

        /// <summary>Uma data de tarifa: vira um título a pagar, com o valor total das tarifas daquela data</summary>
        public class Dia
        {
            /// <summary>
            /// The setters are internal, so only this assembly fills in a Dia.
            /// </summary>
            public DateTime Data { get; internal set; } = DateTime.MinValue;
            public decimal Valor { get; internal set; }
            public int Quantidade { get; internal set; }
            /// <summary>Tarifas que o banco já descontou do crédito</summary>
            public int Quantidade_Descontada_Credito { get; internal set; }
            public decimal Valor_Descontado_Credito { get; internal set; }
            /// <summary>Preenchido no Gravar, se o título foi gerado</summary>
            public string Titulo_Pagar_Pkey { get; internal set; } = string.Empty;
        }
    #endregion
    }
}
