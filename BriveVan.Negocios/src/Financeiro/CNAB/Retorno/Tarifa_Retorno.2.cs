using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using BriveVan.Global;
using BriveVan.Objetos;

using CALTARIX;
using BriveVan.Negocios.Financeiro.CNAB;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    /// <summary>
    /// Tarifas de cobrança da conta - aba Tarifas da configuração do retorno.
    /// Soma, por dia, as tarifas informadas nas linhas do arquivo de retorno e, com o lançamento marcado,
    /// grava um título a pagar por dia. A parte que o banco já descontou do crédito nasce baixada na conta
    /// de crédito; o restante fica em aberto para a conciliação.
    /// </summary>
    public class Tarifa_Retorno
    {
        private const string cntMovimento_Emissao = "010001";  // "Emissão Títulos Geral"
        private const int cntTamanho_Descricao = 120;          // topa_descricao tem varchar(120)
        private const int cntTamanho_Documento = 20;           // topa_duplicata é varchar(20)

        #region Parâmetros - tabela Banco_Conta_Receber_Conf_Tarifa

        public bool Lancar_Titulo { get; set; } = false;
        public string Fornecedor_ID { get; set; } = string.Empty;
        public string Plano_Contas_ID { get; set; } = string.Empty;
        public string Tipo_Pagamento_ID { get; set; } = string.Empty;

        /// <summary>Movimento da baixa do título de tarifa, quando o banco desconta o débito do crédito.</summary>
        public string Movimento_Baixa_ID { get; set; } = string.Empty;

        public List<KeyValuePair<string, decimal>> Centros_Custo { get; set; } = new List<KeyValuePair<string, decimal>>();

        #endregion

        #region Parâmetros carregados pelo Carregar

        /// <summary>Ocorrências de cobrança com tarifa já gravadas, para não lançar duas vezes a mesma.</summary>
        private HashSet<string> myJa_Gravadas = new HashSet<string>();
        private string myOriginal = string.Empty;

        #endregion

        #region Montar

        /// <summary>Dias em que o arquivo informou tarifa.</summary>
        public List<Dia> Dias { get; private set; } = new List<Dia>();

        public decimal Total_Descontado_Credito => Dias.Sum(d => d.Valor_Descontado_Credito);
        /// <summary>Total das tarifas, descontadas do crédito ou não.</summary>
        public decimal Total => Dias.Sum(d => d.Valor);
        public bool Tem_Tarifa => Dias.Count > 0;

        #endregion

        internal void Carregar(DataTable dtConfiguracao, DataTable dtCentros, DataTable dtJa_Gravadas)
        {
            Lancar_Titulo = false;
            Plano_Contas_ID = Tipo_Pagamento_ID = Fornecedor_ID = string.Empty;
            if (dtConfiguracao.Rows.Count > 0)
            {
                DataRow r = dtConfiguracao.Rows[0];
                // A null flag counts as not posting.
                Lancar_Titulo = r["bacr_tarifa_titulo"] != DBNull.Value && Convert.ToBoolean(r["bacr_tarifa_titulo"]);
                Fornecedor_ID = r["bacr_tarifa_dist_fkey"].ToString().Trim();
                Plano_Contas_ID = r["bacr_tarifa_cafl_fkey"].ToString().Trim();
                Tipo_Pagamento_ID = r["bacr_tarifa_acpa_fkey"].ToString().Trim();
            }

            Centros_Custo = dtCentros.Rows.Cast<DataRow>()
                .Select(r => new KeyValuePair<string, decimal>(r["bacrc_acco_fkey"].ToString().Trim(), Convert.ToDecimal(r["bacrc_percentual"])))
                .ToList();

            myJa_Gravadas = new HashSet<string>(dtJa_Gravadas.Rows.Cast<DataRow>()
                .Select(r => _Chave_Gravada(r["tore_pkey"].ToString(), r["barv_Code"].ToString(), Convert.ToDateTime(r["Data_Ocorrencia"]))));

            // Snapshot for Alterada. It is taken after the cost centres are loaded, because
            // _Configuracao includes them.
            myOriginal = _Configuracao();
        }

        /// <summary>Tudo que a aba Tarifas deixa configurado, exceto o movimento da baixa.</summary>
        private string _Configuracao()
        => $"{Lancar_Titulo}|{Fornecedor_ID.Trim()}|{Plano_Contas_ID.Trim()}|{Tipo_Pagamento_ID.Trim()}|" +
           string.Join(";", Centros_Custo.OrderBy(c => c.Key).Select(c => $"{c.Key.Trim()}={c.Value:0.00}"));

        /// <summary>Se as tarifas foram alteradas na tela.</summary>
        public bool Alterada => _Configuracao() != myOriginal;

        /// <summary>
        /// Uses invariant culture so the decimal separator does not depend on the session culture,
        /// e.g. "0101;50.00|0202;50.00".
        /// </summary>
        internal string Centros_Gravacao() => string.Join("|", Centros_Custo.Select(c => $"{c.Key.Trim()};{c.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)}"));

        /// <summary>
        /// The day only (yyyyMMdd), so a saved occurrence matches a line from the same day whatever
        /// the time.
        /// </summary>
        private static string _Chave_Gravada(string sTore, string sCodigo, DateTime dData) => $"{sTore.Trim()}|{sCodigo.Trim()}|{dData:yyyyMMdd}";
        /// <summary>
        /// Includes the fee amount and the reasons, so two lines of the same slip and occurrence on
        /// the same day that differ in either are not treated as repeats.
        /// </summary>
        private static string _Chave_Linha(Linha_Retorno l, DateTime dData) => $"{l.Identificacao_Empresa}|{l.Numero_Documento}|{l.Nosso_Numero}|{l.Codigo_Ocorrencia}|{dData:yyyyMMdd}|{l.Tarifa}|{string.Join(",", l.Motivos)}";

        /// <summary>
        /// Se a linha identifica um boleto, pelo campo de identificação da empresa ou pelo número do documento,
        /// ainda que o título não tenha sido achado no sistema. A linha com os dois campos vazios é do banco,
        /// sem boleto, e repete a tarifa das demais linhas.
        /// </summary>
        internal static bool Eh_Boleto_Sem_Titulo(Linha_Retorno l) => l.Identificacao_Empresa.Length > 0 || l.Numero_Documento.Length > 0;

        /// <summary>
        /// As linhas com tarifa de boleto identificado dos retornos anteriores, lidas do conteúdo desses arquivos,
        /// para que a tarifa não se repita quando o mesmo retorno é importado de novo.
        /// </summary>
        internal void Carregar_Anteriores(IEnumerable<byte[]> listConteudos)
        {
            // Replaced, not added to, so keys from an earlier call do not remain.
            myAnteriores_Sem_Titulo = new HashSet<string>();
            foreach (byte[] bConteudo in listConteudos)
            {
                Arquivo_Retorno oAnterior = Leitor_Retorno.Ler(bConteudo);
                // Only fee lines that identify a slip are kept, because only those lines without a
                // title look up this set in Montar.
                foreach (Linha_Retorno l in oAnterior.Linhas.Where(x => x.Tarifa > 0 && Eh_Boleto_Sem_Titulo(x)))
                {
                    DateTime? dData = l.Data_Ocorrencia ?? l.Data_Baixa;
                    if (dData != null) myAnteriores_Sem_Titulo.Add(_Chave_Linha(l, dData.Value.Date));
                }
            }
        }

        private HashSet<string> myAnteriores_Sem_Titulo = new HashSet<string>();

        /// <summary>
        /// Soma por dia as tarifas das linhas do retorno. Ficam fora da soma a linha do banco sem boleto, a linha
        /// sem data, a tarifa já informada em retorno anterior e a linha repetida no mesmo arquivo.
        /// </summary>
        internal void Montar(List<Titulo_Retorno> listTitulos)
        {
            Dias.Clear();

            HashSet<string> oVistas = new HashSet<string>();
            Dictionary<DateTime, Dia> dMapa = new Dictionary<DateTime, Dia>();

            foreach (Titulo_Retorno t in listTitulos.Where(t => t.Linha.Tarifa > 0))
            {
                Linha_Retorno l = t.Linha;
                // Reset first, so a title left out on this run does not keep the flag from an
                // earlier call to Montar.
                t.Tarifa_Na_Soma = false;

                bool bSem_Titulo = t.Situacao == Titulo_Retorno.eSituacao.Nao_Achado;
                // A line with neither company identification nor document number comes from the
                // bank and repeats the fees of the other lines. Summing it would count those fees
                // twice.
                if (bSem_Titulo && !Eh_Boleto_Sem_Titulo(l))
                {
                    t.Informar($"Tarifa de {l.Tarifa:N2} fora da soma: linha do banco sem boleto, que repete as tarifas das demais linhas.");
                    continue;
                }

                // Falls back to the write-off date when there is no occurrence date.
                // Carregar_Anteriores uses the same order, so keys built from earlier files and
                // from this one line up.
                DateTime? dData = l.Data_Ocorrencia ?? l.Data_Baixa;
                if (dData == null)
                {
                    t.Informar($"Tarifa de {l.Tarifa:N2} fora da soma: linha sem data de ocorrência.");
                    continue;
                }

                string sChave = _Chave_Linha(l, dData.Value.Date);
                // Lines with no title have no tore_pkey, so they are checked against fee lines
                // read from earlier return files. Lines with a title are checked against the
                // occurrences already saved for that title.
                bool bJa_Gravada = bSem_Titulo
                    ? myAnteriores_Sem_Titulo.Contains(sChave)
                    : myJa_Gravadas.Contains(_Chave_Gravada(t.Tore_Pkey, l.Codigo_Ocorrencia, dData.Value.Date));
                if (bJa_Gravada)
                {
                    t.Informar($"Tarifa de {l.Tarifa:N2} já informada em retorno anterior: não entra de novo na soma.");
                    continue;
                }

                // Runs after the already-saved check, so a line that repeats within this file and
                // was also saved earlier is reported as saved, not as repeated.
                if (!oVistas.Add(sChave))
                {
                    t.Informar($"Tarifa de {l.Tarifa:N2} repetida no arquivo: entra uma vez só na soma.");
                    continue;
                }

                // The title is flagged as counted in the sum before the day is looked up or
                // created, and only lines that passed every check get here.
                t.Tarifa_Na_Soma = true;
                if (bSem_Titulo)
                    t.Informar($"Tarifa de {l.Tarifa:N2} entra na soma: o banco cobra a tarifa do boleto mesmo sem título no sistema.");

                if (!dMapa.TryGetValue(dData.Value.Date, out Dia d))
                {
                    d = new Dia { Data = dData.Value.Date };
                    dMapa.Add(d.Data, d);
                }
                d.Valor += l.Tarifa;
                d.Quantidade++;

                // Counts as taken from the credit only when credit plus fee equals the amount paid
                // exactly, e.g. paid 100.00, credited 97.50, fee 2.50. A single cent of difference
                // leaves the fee open for reconciliation.
                if (t.Ocorrencia_Liquida && l.Valor_Creditado > 0 && l.Valor_Creditado + l.Tarifa == l.Valor_Pago)
                {
                    d.Quantidade_Descontada_Credito++;
                    d.Valor_Descontado_Credito += l.Tarifa;
                }
            }

            // um título por dia dá para distinguir na tela, no contas a pagar e na conciliação
            Dias = dMapa.Values.OrderBy(d => d.Data).ToList();
        }

        /// <summary>Valida a aba Tarifas da configuração.</summary>
        internal void Validar(clsSessao objSessao, ConexaoSqlClient objConexao, string sFilial_ID, List<string> listProblemas)
        {
            // Sem o lançamento marcado, a configuração alterada continua sendo validada, para não gravar
            // fornecedor, plano de conta ou tipo de pagamento inválidos sem que ninguém perceba.
            bool bLancar = Lancar_Titulo && Tem_Tarifa;
            // Returns with nothing to check only when there is nothing to post and the tab matches
            // what Carregar loaded.
            if (!bLancar && !Alterada) return;

            // sem o movimento, o valor descontado do crédito não tem como ser baixado
            if (bLancar && Total_Descontado_Credito > 0 && string.IsNullOrWhiteSpace(Movimento_Baixa_ID))
                listProblemas.Add($"O banco já descontou {Total_Descontado_Credito:N2} de tarifa do crédito. Escolha, em \"Parâmetros da Tarifa...\", o movimento da baixa do título de tarifa.");

            if (bLancar && string.IsNullOrWhiteSpace(sFilial_ID))
                listProblemas.Add("A conta de cobrança não tem filial: o título de tarifa precisa dela.");

            if (string.IsNullOrWhiteSpace(Fornecedor_ID))
            {
                if (bLancar) listProblemas.Add("Escolha o fornecedor (o banco) do título de tarifa.");
            }
            else
            {
                clsFornecedor fornecedor = new clsFornecedor(objSessao, objConexao) { ID = Fornecedor_ID };
                if (!fornecedor.Carregar()) listProblemas.Add($"O fornecedor do título de tarifa ({Fornecedor_ID}) não foi localizado.");
                else if (fornecedor.Situacao == clsFornecedor.eSituacao.Inativo) listProblemas.Add($"O fornecedor do título de tarifa ({fornecedor.Razao_Social}) está inativo.");
            }

            if (string.IsNullOrWhiteSpace(Plano_Contas_ID))
            {
                if (bLancar) listProblemas.Add("Escolha o plano de contas do título de tarifa.");
            }
            else
            {
                clsConta_Fluxo_Caixa plano = new clsConta_Fluxo_Caixa(objSessao, objConexao) { ID = Plano_Contas_ID };
                if (!plano.Carregar()) listProblemas.Add($"O plano de contas do título de tarifa ({Plano_Contas_ID}) não foi localizado.");
                else if (plano.Inativo) listProblemas.Add($"O plano de contas do título de tarifa ({plano.Nome}) está inativo.");
                else if (plano.Natureza == clsConta_Fluxo_Caixa.eNatureza.Entrada) listProblemas.Add($"O plano de contas do título de tarifa ({plano.Nome}) é de entrada. Escolha um de saída.");
            }

            if (!string.IsNullOrWhiteSpace(Tipo_Pagamento_ID))
            {
                clsTipo_Pagamento oTipo = new clsTipo_Pagamento(objSessao, objConexao) { ID = Tipo_Pagamento_ID };
                if (!oTipo.Carregar()) listProblemas.Add($"O tipo de pagamento do título de tarifa ({Tipo_Pagamento_ID}) não foi localizado.");
            }

            if (Centros_Custo.Count == 0)
            {
                if (bLancar) listProblemas.Add("Informe o centro de custo do título de tarifa.");
            }
            else
            {
                // The split is compared exactly with 100, so 33.33 × 3 = 99.99 is refused.
                if (Centros_Custo.Sum(c => c.Value) != 100) listProblemas.Add($"O rateio de centro de custo do título de tarifa soma {Centros_Custo.Sum(c => c.Value):N2}%. Tem de somar 100%.");

                foreach (KeyValuePair<string, decimal> rateio in Centros_Custo)
                {
                    clsCentro_Custo_Receita centro = new clsCentro_Custo_Receita(objSessao, objConexao) { ID = rateio.Key };
                    if (!centro.Carregar()) listProblemas.Add($"O centro de custo {rateio.Key} do título de tarifa não foi localizado.");
                }
            }
        }

        /// <summary>
        /// Cria um título a pagar por dia com tarifa informada no arquivo, emitido e vencendo no próprio dia,
        /// e o liga ao lote do retorno. Quando o banco já descontou parte da tarifa do crédito, essa parte é
        /// baixada no título, na conta de crédito, com a data do dia da tarifa.
        /// </summary>
        internal void Gravar(clsSessao objSessao, ConexaoSqlClient objConexao, string sFilial_ID, long lSequencial, string sNome_Arquivo, string sConta_Descricao, int iLote, clsConta_Bancaria objConta_Credito, clsTipo_Movimento_Financeiro objMovimento_Baixa, DateTime dHoje)
        {
            // Nothing is created when the option is off or Montar found no fee.
            if (!Lancar_Titulo || !Tem_Tarifa) return;

            int iSequencia = 0;
            foreach (Dia d in Dias)
            {
                iSequencia++;
                // The date and the sequence are added to the description and the document only
                // when the file has more than one day, e.g. "RET 57-2". With a single day the
                // document stays "RET 57".
                bool bVarios = Dias.Count > 1;

                clsTitulo_Pagar titulo = new clsTitulo_Pagar(objSessao, objConexao);
                titulo.Filial = new clsFilial(objSessao, objConexao) { ID = sFilial_ID };
                titulo.Fornecedor = new clsFornecedor(objSessao, objConexao) { ID = Fornecedor_ID };
                titulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(objSessao, objConexao) { ID = Plano_Contas_ID };
                if (!string.IsNullOrWhiteSpace(Tipo_Pagamento_ID)) titulo.Tipo_Pagamento = new clsTipo_Pagamento(objSessao, objConexao) { ID = Tipo_Pagamento_ID };
                titulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(objSessao, objConexao) { ID = cntMovimento_Emissao };
                titulo.Centros_Custo_Rateio = Centros_Custo.Select(c => new clsCentro_Custo_Receita_Rateio { Centro_Custo_Receita = new clsCentro_Custo_Receita(objSessao, objConexao) { ID = c.Key }, Percentual_Rateio = c.Value }).ToList();

                // Cut to the column sizes (120 and 20 characters) so the save does not fail on a
                // long sequence number.
                titulo.Descricao = _Cortar($"TARIFAS COBRANÇA RET {lSequencial}" + (bVarios ? $" {d.Data:dd/MM}" : string.Empty), cntTamanho_Descricao);
                titulo.Documento = _Cortar($"RET {lSequencial}" + (bVarios ? $"-{iSequencia}" : string.Empty), cntTamanho_Documento);
                titulo.Data_Emissao = d.Data;
                titulo.Vencimento_Atual = d.Data;
                titulo.Numero_Parcela = 1;
                titulo.Valor_Emissao = d.Valor;
                titulo.Observacoes = $"Tarifas do retorno de cobrança nº {lSequencial}" + (string.IsNullOrWhiteSpace(sNome_Arquivo) ? string.Empty : " (arquivo " + sNome_Arquivo + ")")
                    + $", conta {sConta_Descricao}. {d.Quantidade} tarifa(s) com data de {d.Data:dd/MM/yyyy}, total {d.Valor:N2}."
                    + " A tarifa de cada boleto fica no histórico CNAB do título a receber."
                    + (d.Valor_Descontado_Credito > 0 ? $" O banco já descontou {d.Valor_Descontado_Credito:N2} do crédito: esse valor nasce baixado na conta de crédito." : string.Empty)
                    + (d.Valor_Descontado_Credito < d.Valor ? " O restante se baixa na conciliação, quando o débito do banco aparecer no extrato." : string.Empty);
                // Saved before the batch link and the write-off, because both use titulo.Pkey,
                // which is read after Salvar.
                titulo.Salvar();

                // liga o título de tarifa ao lote do retorno
                Stored_Procedure spTarifa = new Stored_Procedure("sp_Negocios_Retorno_Cobranca_Lote_Tarifa");
                spTarifa.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, titulo.Pkey, false);
                spTarifa.Adicionar_Parametro("@Lote", SqlDbType.Int, iLote, false);
                objConexao.Executar_Stored_Procedure(spTarifa);

                // Only the part already taken from the credit is written off. The rest, d.Valor
                // minus d.Valor_Descontado_Credito, stays open for reconciliation.
                if (d.Valor_Descontado_Credito > 0)
                {
                    string sHistorico_Baixa = _Cortar($"TARIFA COBRANÇA RETORNO CNAB {lSequencial}", 255);
                    // Both dates are the fee day. The argument d.Data <= dHoje depends on whether
                    // that day is today or earlier.
                    titulo.Movimentar(objMovimento_Baixa, d.Data, d.Valor_Descontado_Credito, "Tarifa descontada do crédito pelo banco", objConta_Credito, d.Data, (clsHistorico_Bancario)null, sHistorico_Baixa, titulo.Documento, titulo.Tipo_Pagamento, d.Data <= dHoje, false, (clsMovimento_Bancario_Importacao)null, iLote, string.Empty, (clsBordero_Titulo)null);
                }

                // Recorded per day after its title is saved. If a later day fails, earlier days
                // keep their key.
                d.Titulo_Pagar_Pkey = titulo.Pkey;
            }
        }

        /// <summary>
        /// Cuts at the size without adding any marker, e.g. 25 characters with size 20 keeps the
        /// first 20.
        /// </summary>
        private static string _Cortar(string sTexto, int iTamanho) => sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;

        /// <summary>Um dia em que o arquivo informa tarifa de cobrança.</summary>
        public class Dia
        {
            public decimal Valor { get; internal set; } = 0;
            /// <summary>Tarifa já descontada do crédito: vem no próprio lançamento de crédito e já nasce baixada.</summary>
            public decimal Valor_Descontado_Credito { get; internal set; } = 0;
            public DateTime Data { get; internal set; } = DateTime.MinValue;
            public int Quantidade { get; internal set; } = 0;
            public int Quantidade_Descontada_Credito { get; internal set; } = 0;
            public string Titulo_Pagar_Pkey { get; internal set; } = string.Empty;
        }
    }
}
