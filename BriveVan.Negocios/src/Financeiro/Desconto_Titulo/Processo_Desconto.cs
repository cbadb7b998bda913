/*
 * Runs the discount of receivable titles with a finance company, from loading the marked titles to
 * writing everything in one database transaction, and can also undo a saved process. The caller
 * loads titles with Carregar_Titulos, which sets the operation date and each title's term in days.
 * It then sets interest and charges by monthly rate, by spreading typed totals, or by editing
 * title fields, and can call Validar before Abrir. _Validar returns a Conferidos bundle of
 * registry objects that Abrir reuses to settle each receivable, create paid payables to the
 * finance company and log an audit event. Public methods return exceptions instead of throwing
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Baixa;

namespace BriveVan.Negocios.Financeiro.Desconto_Titulo;

///
/// Processo de desconto de títulos a receber: os títulos vão para a financeira e o líquido entra
/// na conta bancária indicada. Liquida cada título (baixa e movimento bancário pelo caminho
/// comum) e gera títulos a pagar para a financeira com os juros e com os outros encargos, quitados na data
/// da operação. Tudo em uma transação só.
///
public class Processo_Desconto : ClasseBaseConexao
{
    /// <summary>
    /// One receivable in the process, filled from the load procedure's row; only Juros and Encargos
    /// are publicly settable so the screen can edit them.
    /// </summary>
    public class Titulo
    {
        public int Titulo_ID { get; internal set; }
        public string Titulo_Pkey { get; internal set; } = string.Empty;
        public string Documento { get; internal set; } = string.Empty;
        public string Pagador { get; internal set; } = string.Empty;
        public string Razao_Social { get; internal set; } = string.Empty;
        public string Descricao { get; internal set; } = string.Empty;
        public string Codigo_Ano { get; internal set; } = string.Empty;
        public DateTime Vencimento { get; internal set; } = DateTime.MinValue;
        public decimal Valor_Face { get; internal set; } = 0;
        public int Processo_Ativo { get; internal set; } = 0;
        public int Prazo_Dias { get; internal set; } = 0;
        public string Filial_ID { get; internal set; } = string.Empty;
        public string Carteira_ID { get; internal set; } = string.Empty;
        public decimal Juros { get; set; } = 0;
        public decimal Encargos { get; set; } = 0;

        /// <summary>
        /// Amount the company receives for this title, for example face 1000.00, interest 30.00 and
        /// charges 5.00 give 965.00; _Validar requires it to stay above zero.
        /// </summary>
        public decimal Valor_Liquido_Operacao => this.Valor_Face - this.Juros - this.Encargos;
    }

    /// <summary>
    /// Registry objects found while validating, handed from _Validar to Abrir so they are not
    /// loaded twice; fields are filled in check order and are complete only when _Validar returns
    /// null.
    /// </summary>
    private class Conferidos
    {
        public BriveVan.Objetos.clsCarteira_Titulo Carteira = null!;
        public string Filial_ID = string.Empty;
        public BriveVan.Objetos.clsTipo_Movimento_Financeiro Movimento_Liquidacao = null!;
        public BriveVan.Objetos.clsTipo_Movimento_Financeiro Movimento_Pagamento = null!;
        public BriveVan.Objetos.clsConta_Bancaria Conta_Bancaria = null!;
        public BriveVan.Objetos.clsHistorico_Bancario Historico_Bancario = null!;
    }

    /// <summary>
    /// Length limits applied through _Cortar to the movement document and to the bank history text.
    /// </summary>
    private const int cntTamanho_Documento = 20;
    private const int cntTamanho_Historico = 255;

    public string Carteira_ID { get; set; } = string.Empty;
    /// <summary>
    /// int.MinValue means no bank account chosen, and _Validar rejects it.
    /// </summary>
    public int Conta_Bancaria_ID { get; set; } = int.MinValue;
    /// <summary>
    /// Set only by Mudar_Data, always without the time part; it stays MinValue until titles are
    /// loaded or Mudar_Data is called, which _Validar rejects.
    /// </summary>
    public DateTime Data { get; private set; } = DateTime.MinValue;
    public string Historico_Bancario_ID { get; set; } = string.Empty;
    public string Movimento_Liquidacao_ID { get; set; } = string.Empty;
    public string Movimento_Pagamento_ID { get; set; } = string.Empty;
    public string Plano_Contas_Juros_ID { get; set; } = string.Empty;
    public string Plano_Contas_Encargos_ID { get; set; } = string.Empty;
    public string Centro_Custo_ID { get; set; } = string.Empty;
    public string Numero_Financeira { get; set; } = string.Empty;
    public string Observacoes { get; set; } = string.Empty;
    public bool Compensado { get; set; } = false;
    /// <summary>
    /// Holds the rate while interest follows it; Ratear_Juros and Juros_Digitado clear it,
    /// Mudar_Data reapplies it, and Abrir stores it on the process and in the audit event.
    /// </summary>
    public decimal? Taxa_Mensal { get; private set; } = null;

    /// Títulos do processo, já com o prazo em dias corridos e os juros/encargos do momento.
    public List<Titulo> Titulos { get; private set; } = new List<Titulo>();

    /// Processo já gravado.
    public BriveVan.Objetos.clsDesconto_Titulo? Processo { get; private set; } = null;

    /// <summary>
    /// The totals are summed again from Titulos on every read, so they always reflect current
    /// edits; Total_Liquido is face minus interest minus charges.
    /// </summary>
    public decimal Total_Face => this.Titulos.Sum(t => t.Valor_Face);
    public decimal Total_Juros => this.Titulos.Sum(t => t.Juros);
    public decimal Total_Encargos => this.Titulos.Sum(t => t.Encargos);
    public decimal Total_Liquido => this.Total_Face - this.Total_Juros - this.Total_Encargos;

    public Processo_Desconto(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
    public Processo_Desconto(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Processo_Desconto(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    /// <summary>
    /// Carrega os títulos a receber marcados e calcula o prazo de cada um pela data da operação.
    /// </summary>
    public Exception Carregar_Titulos(List<int> listTitulos_ID, DateTime dData)
    {
        // Any exception, including database errors, is returned to the caller rather than thrown.
        try
        {
            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para carregar os títulos.");
            }
            if (listTitulos_ID == null || listTitulos_ID.Count == 0)
            {
                return new MensagemInformativa_Exception("Marque os títulos a receber que vão para o desconto.");
            }
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Processo_Desconto_Carregar_Titulos");
            // IDs are deduplicated and sent as one comma list, for example [5, 7, 5] becomes
            // "5,7".
            sp.Adicionar_Parametro("@tore_id_in", SqlDbType.NVarChar, string.Join(",", listTitulos_ID.Distinct()));
            this.myConexao.Carregar_Stored_Procedure(sp);

            // The list is replaced, so titles and interest edits from an earlier load are dropped.
            this.Titulos = new List<Titulo>();
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                this.Titulos.Add(new Titulo
                {
                    Titulo_ID = Convert.ToInt32(dr["Titulo_ID"]),
                    Titulo_Pkey = dr["Titulo_Pkey"].ToString()!,
                    Documento = dr["Documento"].ToString()!,
                    Pagador = dr["Pagador"].ToString()!,
                    Razao_Social = dr["Razao_Social"].ToString()!,
                    Descricao = dr["Descricao"].ToString()!,
                    Codigo_Ano = dr["Codigo_Ano"].ToString()!,
                    Vencimento = Convert.ToDateTime(dr["Vencimento"]).Date,
                    Valor_Face = Convert.ToDecimal(dr["Valor_Liquido"]),
                    Filial_ID = dr["Filial_ID"].ToString()!.Trim(),
                    Carteira_ID = dr["Carteira_ID"].ToString()!.Trim(),
                    Processo_Ativo = Convert.ToInt32(dr["Processo_Ativo"]),
                });
            }
            // Only the first table of the returned data set is read, and it is disposed once
            // copied into Titulo objects.
            sp.Retorno_DataSet.Dispose();

            // Empty result means none of the marked IDs were found, so the process stays without
            // titles.
            if (this.Titulos.Count == 0)
            {
                return new MensagemInformativa_Exception("Os títulos marcados não foram localizados. Podem ter sido excluídos por outro usuário.");
            }

            // Sets the date, computes every term and reapplies a stored rate; titles that cannot
            // enter are kept, and the caller uses Titulos_Barrados and Remover_Titulos to drop
            // them.
            this.Mudar_Data(dData);

            return null;
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Títulos que não entram no processo, com o motivo.
    /// </summary>
    public List<KeyValuePair<Titulo, string>> Titulos_Barrados()
    {
        // Runs the first three per-title checks of _Validar in the same priority, so each title
        // gets only its first reason, for example an active process is reported even if the title
        // is also overdue.
        List<KeyValuePair<Titulo, string>> listBarrados = new List<KeyValuePair<Titulo, string>>();
        foreach (Titulo t in this.Titulos)
        {
            string sMotivo = string.Empty;
            if (t.Processo_Ativo > 0)
            {
                sMotivo = $"já está no processo de desconto {t.Processo_Ativo}, ainda com a financeira";
            }
            else if (t.Valor_Face <= 0)
            {
                sMotivo = "não tem saldo em aberto (quitado)";
            }
            else if (t.Prazo_Dias <= 0)
            {
                sMotivo = $"vence em {t.Vencimento:dd/MM/yyyy}, na data da operação ou antes";
            }
            if (sMotivo.Length > 0)
            {
                listBarrados.Add(new KeyValuePair<Titulo, string>(t, sMotivo));
            }
        }
        return listBarrados;
    }

    /// <summary>Remove da lista do processo os títulos informados.</summary>
    public void Remover_Titulos(IEnumerable<Titulo> listRemover)
    {
        // The list is copied first so callers can pass a query over Titulos itself without it
        // changing during RemoveAll; matching is by reference, since Titulo does not override
        // Equals, so the items must be the same instances held in Titulos.
        List<Titulo> toRemove = listRemover.ToList();
        this.Titulos.RemoveAll(t => toRemove.Contains(t));
    }

    /// <summary>Filiais dos títulos do processo — mais de uma barra a gravação.</summary>
    public List<string> Filiais()
    {
        // A result with more than one branch makes _Validar refuse the save.
        return this.Titulos.Select(t => t.Filial_ID).Distinct().ToList();
    }

    /// <summary>Troca a data da operação e recalcula o prazo em dias corridos de cada título a partir dela.</summary>
    public void Mudar_Data(DateTime dData)
    {
        this.Data = dData.Date;
        foreach (Titulo t in this.Titulos)
        {
            // Calendar days from operation date to due date, for example due 15/03 with operation
            // 01/03 gives 14; overdue titles get zero or negative terms.
            t.Prazo_Dias = (t.Vencimento.Date - this.Data).Days;
        }
        // Only rate-based interest follows the new term; spread or typed values keep their
        // previous amounts.
        if (this.Taxa_Mensal.HasValue)
        {
            this.Aplicar_Taxa(this.Taxa_Mensal.Value);
        }
    }

    /// <summary>
    /// Aplica a taxa de juros ao mês em cada título: juros = valor x taxa / 100 x prazo em dias / 30.
    /// </summary>
    public void Aplicar_Taxa(decimal dTaxa_Mensal)
    {
        this.Taxa_Mensal = dTaxa_Mensal;
        foreach (Titulo t in this.Titulos)
        {
            // Negative terms count as zero days, so an overdue title gets zero interest instead of
            // a negative amount.
            int iPrazo = Math.Max(t.Prazo_Dias, 0);
            // Each title is rounded to cents on its own and typed values are overwritten; for
            // example face 1000.00 at 2% over 45 days gives 1000 × 2 / 100 × 45 / 30 = 30.00.
            t.Juros = Math.Round(t.Valor_Face * dTaxa_Mensal / 100 * iPrazo / 30, 2, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>
    /// Distribui o total de juros digitado pelos títulos. Pelo critério valor x dias, em valor proporcional.
    /// O centavo de arredondamento vai no último título, então a soma dos títulos bate o total.
    /// </summary>
    public void Ratear_Juros(decimal dTotal)
    {
        // The spread amounts no longer follow any rate, so the rate is cleared and Mudar_Data will
        // not overwrite them.
        this.Taxa_Mensal = null;
        List<decimal> listCotas = this._Ratear(dTotal);
        for (int i = 0; i < this.Titulos.Count; i++)
        {
            this.Titulos[i].Juros = listCotas[i];
        }
    }

    /// <summary>
    /// Same spreading as Ratear_Juros applied to charges; the rate is left alone because it only
    /// drives interest.
    /// </summary>
    public void Ratear_Encargos(decimal dTotal)
    {
        List<decimal> listCotas = this._Ratear(dTotal);
        for (int i = 0; i < this.Titulos.Count; i++)
        {
            this.Titulos[i].Encargos = listCotas[i];
        }
    }

    /// <summary>Juros digitado direto no campo — tira a taxa, que deixou de bater.</summary>
    public void Juros_Digitado()
    {
        this.Taxa_Mensal = null;
    }

    /// <summary>
    /// Returns one share per title in Titulos order, which callers rely on when assigning by index;
    /// the weight is face times days, with negative terms counted as zero.
    /// </summary>
    private List<decimal> _Ratear(decimal dTotal)
    {
        List<decimal> listCotas = new List<decimal>();
        if (this.Titulos.Count == 0)
        {
            return listCotas;
        }
        List<decimal> listPesos = this.Titulos.Select(t => t.Valor_Face * Math.Max(t.Prazo_Dias, 0)).ToList();
        // When every term is zero or negative the weights fall back to face value alone, so the
        // total is still split.
        if (listPesos.Sum() <= 0)
        {
            listPesos = this.Titulos.Select(t => t.Valor_Face).ToList();
        }
        decimal dPesoTotal = listPesos.Sum();

        decimal dAcumulado = 0;
        for (int i = 0; i < this.Titulos.Count; i++)
        {
            // All titles but the last are rounded to cents and the last takes what remains, for
            // example 10.00 over three equal weights gives 3.33, 3.33 and 3.34; with zero total
            // weight the earlier titles get 0 and the last takes everything.
            decimal dCota = i == this.Titulos.Count - 1 ? dTotal - dAcumulado : dPesoTotal <= 0 ? 0 : Math.Round(dTotal * listPesos[i] / dPesoTotal, 2, MidpointRounding.AwayFromZero);
            listCotas.Add(dCota);
            dAcumulado += dCota;
        }
        return listCotas;
    }

    /// <summary>
    /// Confere todas as regras de gravação sem gravar nada.
    /// </summary>
    public Exception Validar()
    {
        // Runs every save check and discards the registry objects it loads; exceptions thrown
        // while loading them are returned as well.
        try
        {
            return this._Validar(out _);
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// Checks stop at the first failure, in this order: connection, portfolio, titles, branch,
    /// per-title values, date and period, movement types, chart of accounts, cost center, finance
    /// number, bank account and bank history.
    /// </summary>
    private Exception _Validar(out Conferidos objConferidos)
    {
        objConferidos = new Conferidos();
        if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
        {
            return new MensagemInformativa_Exception("Não há conexão aberta para o processo de desconto.");
        }

        if (string.IsNullOrWhiteSpace(this.Carteira_ID))
        {
            return new MensagemInformativa_Exception("Escolha a carteira da financeira.");
        }
        // The portfolio must be found, marked for discounted titles and have a finance company,
        // which later becomes the payee of the interest and charges payables.
        objConferidos.Carteira = new clsCarteira_Titulo(this.mySessao, this.myConexao) { ID = this.Carteira_ID };
        if (!objConferidos.Carteira.Carregar_Cadastro())
        {
            return new MensagemInformativa_Exception("A carteira escolhida não foi localizada.");
        }
        if (!objConferidos.Carteira.Descontados || string.IsNullOrWhiteSpace(objConferidos.Carteira.Financeira_ID))
        {
            return new MensagemInformativa_Exception($"A carteira {objConferidos.Carteira.Nome} não serve ao processo de desconto. Ela precisa ser de títulos descontados e ter a financeira informada, no cadastro de carteiras.");
        }

        if (this.Titulos.Count == 0)
        {
            return new MensagemInformativa_Exception("Não há títulos no processo.");
        }

        // Indexing the first branch is sound because an empty title list was rejected just above.
        List<string> listFiliais = this.Titulos.Select(t => t.Filial_ID).Distinct().ToList();
        if (listFiliais.Count > 1)
        {
            return new MensagemInformativa_Exception($"Os títulos são de filiais diferentes ({string.Join(", ", listFiliais)}). Um processo de desconto atende uma filial só.");
        }
        objConferidos.Filial_ID = listFiliais[0];

        // Beyond the three blocking reasons, interest and charges must be non-negative and their
        // sum must stay below face, for example face 100.00 with interest 60.00 and charges 40.00
        // is refused.
        foreach (Titulo t in this.Titulos)
        {
            string sRef = $"O título {t.Documento} ({t.Pagador})";
            if (t.Processo_Ativo > 0)
            {
                return new MensagemInformativa_Exception($"{sRef} já está no processo de desconto {t.Processo_Ativo}, ainda com a financeira.");
            }
            if (t.Valor_Face <= 0)
            {
                return new MensagemInformativa_Exception($"{sRef} não tem saldo em aberto.");
            }
            if (t.Prazo_Dias <= 0)
            {
                return new MensagemInformativa_Exception($"{sRef} vence em {t.Vencimento:dd/MM/yyyy}, na data da operação ou antes. Título vencido ou vencendo no dia não vai para desconto.");
            }
            if (t.Juros < 0 || t.Encargos < 0)
            {
                return new MensagemInformativa_Exception($"{sRef} está com juros ou encargos negativos.");
            }
            if (t.Juros + t.Encargos >= t.Valor_Face)
            {
                return new MensagemInformativa_Exception($"{sRef} está com juros e encargos ({t.Juros + t.Encargos:N2}) iguais ou maiores que o valor de face ({t.Valor_Face:N2}).");
            }
        }

        if (this.Data == DateTime.MinValue)
        {
            return new MensagemInformativa_Exception("Informe a data da operação.");
        }
        // The date must fall inside the "FINANCEIRO" allowed period; the message differs depending
        // on whether that period record was loaded.
        clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);
        objPeriodo.ID = "FINANCEIRO";
        objPeriodo.Carregar();
        if (!objPeriodo.Eh_Data_Permitida(this.Data))
        {
            string sAviso = ((ClasseBase)objPeriodo).Carregado
                ? $"O período permitido vai de {objPeriodo.Data_Inicial:dd/MM/yyyy} a {objPeriodo.Data_Final:dd/MM/yyyy}."
                : "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            return new MensagemInformativa_Exception($"A data da operação ({this.Data:dd/MM/yyyy}) está fora do período financeiro permitido. {sAviso}");
        }

        Exception? exErro;
        // Both movement types go through the same rules in _Carregar_Movimento_Quitacao and are
        // kept for Abrir.
        exErro = this._Carregar_Movimento_Quitacao(this.Movimento_Liquidacao_ID, "de liquidação dos títulos a receber", out objConferidos.Movimento_Liquidacao);
        if (exErro != null) { return exErro; }
        exErro = this._Carregar_Movimento_Quitacao(this.Movimento_Pagamento_ID, "de quitação dos títulos a pagar de encargos", out objConferidos.Movimento_Pagamento);
        if (exErro != null) { return exErro; }

        // A chart account is required only when its total is above zero, using the totals at the
        // time of the check.
        exErro = this._Validar_Plano_Contas(this.Plano_Contas_Juros_ID, this.Total_Juros, "dos juros");
        if (exErro != null) { return exErro; }
        exErro = this._Validar_Plano_Contas(this.Plano_Contas_Encargos_ID, this.Total_Encargos, "dos outros encargos");
        if (exErro != null) { return exErro; }

        // A cost center is needed only when at least one payable will be created.
        if (this.Total_Juros + this.Total_Encargos > 0)
        {
            if (string.IsNullOrWhiteSpace(this.Centro_Custo_ID))
            {
                return new MensagemInformativa_Exception("Escolha o centro de custo dos títulos a pagar de encargos.");
            }
            clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(this.mySessao, this.myConexao) { ID = this.Centro_Custo_ID };
            if (!objCentro.Carregar())
            {
                return new MensagemInformativa_Exception("O centro de custo escolhido não foi localizado.");
            }
        }

        // The limit applies to the trimmed text, which is also what Abrir stores.
        if (!string.IsNullOrWhiteSpace(this.Numero_Financeira) && this.Numero_Financeira.Trim().Length > 30)
        {
            return new MensagemInformativa_Exception("O número da operação na financeira pode ter no máximo 30 caracteres.");
        }

        if (this.Conta_Bancaria_ID == int.MinValue)
        {
            return new MensagemInformativa_Exception("Escolha a conta bancária.");
        }
        objConferidos.Conta_Bancaria = new clsConta_Bancaria(this.mySessao, this.myConexao) { ID = this.Conta_Bancaria_ID };
        if (!objConferidos.Conta_Bancaria.Carregar())
        {
            return new MensagemInformativa_Exception("A conta bancária escolhida não foi localizada.");
        }
        // The operation date must come after the account's reconciliation date, and accounts
        // restricted to cheques only are refused.
        if (!objConferidos.Conta_Bancaria.Eh_Data_Permitida_Conciliacao(this.Data))
        {
            return new MensagemInformativa_Exception($"A conta bancária está conciliada até {objConferidos.Conta_Bancaria.Data_Conciliacao:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data da operação posterior.");
        }
        if (objConferidos.Conta_Bancaria.Restricao_Cheque == clsConta_Bancaria.eRestrCheque.Apenas_Cheque)
        {
            return new MensagemInformativa_Exception("Esta conta bancária aceita apenas movimentos com cheque. Escolha outra conta.");
        }
        // Uses the server's date, not the local clock, to refuse a cleared entry dated in the
        // future.
        if (this.Compensado && this.Data > this.myConexao.Pegar_Data_Servidor().Date)
        {
            return new MensagemInformativa_Exception($"Lançamento compensado não pode ter data futura ({this.Data:dd/MM/yyyy}). Desmarque o compensado ou informe uma data até hoje.");
        }

        if (string.IsNullOrWhiteSpace(this.Historico_Bancario_ID))
        {
            return new MensagemInformativa_Exception("Escolha o histórico bancário.");
        }
        objConferidos.Historico_Bancario = new clsHistorico_Bancario(this.mySessao, this.myConexao) { ID = this.Historico_Bancario_ID };
        if (!objConferidos.Historico_Bancario.Carregar())
        {
            return new MensagemInformativa_Exception("O histórico bancário escolhido não foi localizado.");
        }

        return null;
    }

    /// <summary>
    /// The out value is set before any check so every return path assigns it; the caller uses it
    /// only when null is returned.
    /// </summary>
    private Exception? _Carregar_Movimento_Quitacao(string sID, string sPapel, out clsTipo_Movimento_Financeiro objTipo)
    {
        objTipo = null!;
        if (string.IsNullOrWhiteSpace(sID))
        {
            return new MensagemInformativa_Exception($"Escolha o movimento financeiro {sPapel}.");
        }
        objTipo = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao) { ID = sID };
        if (!objTipo.Carregar())
        {
            return new MensagemInformativa_Exception($"O movimento financeiro {sPapel} não foi localizado.");
        }
        if (!objTipo.Ativo)
        {
            return new MensagemInformativa_Exception($"O movimento financeiro {sPapel} ({objTipo.Nome}) está inativo.");
        }
        // A valid type must settle, create a bank movement and subtract from the net value, and
        // must not be a reversal, credit or issue type.
        if (!objTipo.Movimento_Quitacao || !objTipo.Movimento_Gera_Banco || objTipo.Flag_Valor_Liquido != clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai || objTipo.Movimento_Estorno || objTipo.Movimento_Credito || objTipo.Movimento_Emissao)
        {
            return new MensagemInformativa_Exception($"O movimento financeiro {sPapel} ({objTipo.Nome}) precisa ser de quitação, gerar movimento bancário e tirar do valor líquido.");
        }
        return null;
    }

    /// <summary>
    /// Skipped when the total is zero or below; otherwise the account must exist, be active and not
    /// be an inflow account.
    /// </summary>
    private Exception? _Validar_Plano_Contas(string sID, decimal dTotal, string sPapel)
    {
        if (dTotal <= 0)
        {
            return null;
        }
        if (string.IsNullOrWhiteSpace(sID))
        {
            return new MensagemInformativa_Exception($"Escolha o plano de contas {sPapel}.");
        }
        clsConta_Fluxo_Caixa objConta = new clsConta_Fluxo_Caixa(this.mySessao, this.myConexao) { ID = sID };
        if (!objConta.Carregar())
        {
            return new MensagemInformativa_Exception($"O plano de contas {sPapel} não foi localizado.");
        }
        if (objConta.Inativo)
        {
            return new MensagemInformativa_Exception($"O plano de contas {sPapel} ({objConta.Nome}) está inativo.");
        }
        if (objConta.Natureza == clsConta_Fluxo_Caixa.eNatureza.Ingresso)
        {
            return new MensagemInformativa_Exception($"O plano de contas {sPapel} ({objConta.Nome}) é de entrada. Escolha um de saída.");
        }
        return null;
    }

    /// <summary>Efetiva o processo: liquidação de cada título, títulos a pagar de encargos e registro do processo — uma transação só.</summary>
    public Exception? Abrir(string sFonte)
    {
        try
        {
            // Processo is set only after a commit, so this blocks saving the same instance twice
            // while letting a failed attempt be retried.
            if (this.Processo != null)
            {
                return new MensagemInformativa_Exception($"Este processo já foi gravado com o número {this.Processo.Numero}.");
            }

            // Validation runs again here, before the transaction, so Abrir does not depend on an
            // earlier Validar call and gets fresh registry objects.
            Exception? exErro = this._Validar(out Conferidos objConferidos);
            if (exErro != null)
            {
                return exErro;
            }

            clsDesconto_Titulo? objProcesso = null;
            // Tracks whether the transaction began, so the catch rolls back only a transaction
            // that is actually open.
            bool bTransacao = false;
            try
            {
                this.myConexao.Transacao_Begin();
                bTransacao = true;

                // One batch number is shared by every liquidation and payable settlement;
                // _Liquidar uses it to find each new movement.
                int iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(this.myConexao);

                objProcesso = new clsDesconto_Titulo(this.mySessao, this.myConexao);
                objProcesso.Filial_ID = objConferidos.Filial_ID;
                objProcesso.Carteira_ID = objConferidos.Carteira.ID;
                objProcesso.Financeira_ID = objConferidos.Carteira.Financeira_ID;
                objProcesso.Conta_Bancaria_ID = objConferidos.Conta_Bancaria.Pkey;
                objProcesso.Data = this.Data;
                objProcesso.Taxa_Mensal = this.Taxa_Mensal;
                objProcesso.Movimento_Liquidacao_ID = objConferidos.Movimento_Liquidacao.ID;
                objProcesso.Movimento_Pagamento_ID = objConferidos.Movimento_Pagamento.ID;
                // Chart IDs are stored only when their total is above zero, so a selection that
                // was not used is not saved.
                objProcesso.Plano_Contas_Juros_ID = this.Total_Juros > 0 ? this.Plano_Contas_Juros_ID : string.Empty;
                objProcesso.Plano_Contas_Encargos_ID = this.Total_Encargos > 0 ? this.Plano_Contas_Encargos_ID : string.Empty;
                objProcesso.Numero_Financeira = (this.Numero_Financeira ?? string.Empty).Trim();
                objProcesso.Observacoes = this.Observacoes ?? string.Empty;
                // The process row is inserted first because its Numero and ID go into documents,
                // histories, item rows and payable descriptions.
                objProcesso.Inserir();

                // Documento dos movimentos com o número do processo.
                string sDocumento = _Cortar($"DESC {objProcesso.Numero}", cntTamanho_Documento);

                foreach (Titulo item in this.Titulos)
                {
                    this._Liquidar(item, objProcesso, objConferidos, iLote, sDocumento);
                }

                // Batch and payable IDs are known only after the loop, so they are written through
                // Atualizar rather than Inserir.
                objProcesso.Lote = iLote;
                if (this.Total_Juros > 0)
                {
                    objProcesso.Titulo_Pagar_Juros_ID = this._Lancar_Pagar($"JUROS DESCONTO DE TÍTULOS Nº {objProcesso.Numero}", sDocumento, this.Total_Juros, this.Plano_Contas_Juros_ID, objProcesso, objConferidos, iLote);
                }
                if (this.Total_Encargos > 0)
                {
                    objProcesso.Titulo_Pagar_Encargos_ID = this._Lancar_Pagar($"ENCARGOS DESCONTO DE TÍTULOS Nº {objProcesso.Numero}", sDocumento, this.Total_Encargos, this.Plano_Contas_Encargos_ID, objProcesso, objConferidos, iLote);
                }
                objProcesso.Atualizar();

                // Balances are recalculated from the operation date because all new bank movements
                // carry that date.
                objConferidos.Conta_Bancaria.Recalcular_Saldo(this.Data);

                // The audit event is written before commit on the same connection.
                this._Registrar_Abertura(objProcesso, objConferidos, sFonte);

                this.myConexao.Transacao_Commit();
                bTransacao = false;
            }
            catch
            {
                if (bTransacao)
                {
                    this.myConexao.Transacao_Rollback();
                }
                throw;
            }

            this.Processo = objProcesso;
            return null;
        }
        catch (Exception ex)
        {
            // Rule errors raised by the database become informative messages; anything else is
            // returned as is.
            return _Traduzir_Erro_Banco(ex) ?? ex;
        }
    }

    /// <summary>
    /// Liquida um título: baixa 100% de quitação e movimento bancário, pelo caminho comum da tela.
    /// Depois coloca no lote do processo, troca a carteira e grava o item — na mesma transação.
    /// </summary>
    private void _Liquidar(Titulo item, clsDesconto_Titulo objProcesso, Conferidos objConferidos, int iLote, string sDocumento)
    {
        // The receivable is reloaded inside the transaction, and a missing title or a changed
        // balance throws, rolling back every title already settled.
        clsTitulo_Receber objReceber = new clsTitulo_Receber(this.mySessao, this.myConexao) { Pkey = item.Titulo_Pkey };
        if (!objReceber.Carregar())
        {
            throw new MensagemInformativa_Exception($"O título {item.Documento} não foi localizado. Pode ter sido excluído depois de a tela ser aberta.");
        }
        if (objReceber.Valor_Liquido != item.Valor_Face)
        {
            throw new MensagemInformativa_Exception($"O saldo do título {item.Documento} mudou depois de a tela ser aberta ({item.Valor_Face:N2} para {objReceber.Valor_Liquido:N2}). Atualize os títulos e confira os valores.");
        }

        string sHistorico = _Cortar($"DESCONTO TÍTULOS Nº {objProcesso.Numero} - {item.Documento} - {item.Razao_Social}", cntTamanho_Historico);
        // Settles the full face value on the operation date into the chosen account and batch;
        // interest and charges are not deducted here but go into the separate payables.
        objReceber.Movimentar(objConferidos.Movimento_Liquidacao, this.Data, item.Valor_Face, $"Desconto de títulos nº {objProcesso.Numero}", objConferidos.Conta_Bancaria, this.Data, objConferidos.Historico_Bancario, sHistorico, sDocumento, objReceber.Tipo_Pagamento, this.Compensado, false, null, iLote, string.Empty);

        // Localiza o movimento recém-gravado pelo título, lote e tipo de movimento.
        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Processo_Desconto_Movimento_Lote");
        sp.Adicionar_Parametro("@tore_id", SqlDbType.Int, item.Titulo_ID);
        sp.Adicionar_Parametro("@Lote", SqlDbType.Int, iLote);
        sp.Adicionar_Parametro("@mofi_pkey", SqlDbType.Char, objConferidos.Movimento_Liquidacao.ID);
        this.myConexao.Carregar_Stored_Procedure(sp);
        // Only the first row is used; no row throws, so the whole process rolls back.
        int? iRemo_ID = null;
        if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
        {
            iRemo_ID = Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["remo_id"]);
        }
        sp.Retorno_DataSet.Dispose();
        if (iRemo_ID == null)
        {
            throw new MensagemInformativa_Exception($"A liquidação do título {item.Documento} não foi localizada no lote {iLote}. Nada foi gravado.");
        }

        // Carteira do título, de volta quando o processo for desfeito.
        string sCarteira_Anterior_ID = item.Carteira_ID;

        // Moves the receivable to the process portfolio; Desfazer calls the same procedure with
        // the saved previous portfolio.
        sp = new Stored_Procedure("sp_Negocios_Processo_Desconto_Trocar_Carteira");
        sp.Adicionar_Parametro("@tore_id", SqlDbType.Int, item.Titulo_ID);
        sp.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, objProcesso.Carteira_ID);
        this.myConexao.Executar_Stored_Procedure(sp);

        // The item row stores face, term, interest, charges, movement ID and previous portfolio as
        // they were at save time, and Desfazer reads them back from here.
        clsDesconto_Titulo_Item objItem = new clsDesconto_Titulo_Item(this.mySessao, this.myConexao)
        {
            Processo_ID = objProcesso.ID,
            Titulo_Receber_ID = item.Titulo_ID,
            Valor_Face = item.Valor_Face,
            Prazo_Dias = item.Prazo_Dias,
            Juros = item.Juros,
            Encargos = item.Encargos,
            Movimento_Liquidacao_ID = iRemo_ID,
            Carteira_Anterior_ID = sCarteira_Anterior_ID,
        };
        objItem.Inserir();
    }

    /// <summary>Lança o título a pagar de juros ou de encargos para a financeira e já quita no mesmo lote.</summary>
    private int _Lancar_Pagar(string sDescricao, string sDocumento, decimal dValor, string sPlano_Contas_ID, clsDesconto_Titulo objProcesso, Conferidos objConferidos, int iLote)
    {
        // Builds one payable to the finance company and has Lancamento_Pagar_Desconto create it
        // already settled in the same batch; the returned ID is stored on the process.
        Lancamento_Pagar_Desconto.Dados dados = new Lancamento_Pagar_Desconto.Dados
        {
            Filial_ID = objProcesso.Filial_ID,
            Financeira_ID = objProcesso.Financeira_ID,
            Plano_Contas_ID = sPlano_Contas_ID,
            Centro_Custo_ID = this.Centro_Custo_ID,
            Descricao = sDescricao,
            Documento = sDocumento,
            Observacoes_Titulo = $"Gerado pelo processo de desconto de títulos nº {objProcesso.Numero}" + (string.IsNullOrWhiteSpace(objProcesso.Numero_Financeira) ? string.Empty : $" (operação {objProcesso.Numero_Financeira} na financeira)") + ", quitado na mesma data e no mesmo lote da liquidação dos títulos.",
            Observacoes_Movimento = $"Desconto de títulos nº {objProcesso.Numero}",
            Historico_Extrato = (sDescricao + " - " + objProcesso.Numero_Financeira).TrimEnd(' ', '-'),
            Valor = dValor,
            Data = this.Data,
            Movimento_Pagamento = objConferidos.Movimento_Pagamento,
            Conta_Bancaria = objConferidos.Conta_Bancaria,
            Historico_Bancario = objConferidos.Historico_Bancario,
            Compensado = this.Compensado,
            Lote = iLote,
        };
        return Lancamento_Pagar_Desconto.Lancar_Quitado(this.mySessao, this.myConexao, dados);
    }

    /// <summary>
    /// Evento de auditoria da abertura do processo.
    /// </summary>
    private void _Registrar_Abertura(BriveVan.Objetos.clsDesconto_Titulo objProcesso, Conferidos objConferidos, string sFonte)
    {
        // Key and value pairs for the event, taken from the current list and registry objects;
        // rate and finance number are added only when present.
        List<KeyValuePair<string, string>> listRestricoes = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("Carteira", objConferidos.Carteira.Codigo + " - " + objConferidos.Carteira.Nome),
            new KeyValuePair<string, string>("Financeira", objProcesso.Financeira_ID),
            new KeyValuePair<string, string>("Conta_Bancaria", objConferidos.Conta_Bancaria.Pkey.Trim()),
            new KeyValuePair<string, string>("Data", this.Data.ToString("dd/MM/yyyy")),
            new KeyValuePair<string, string>("Lote", objProcesso.Lote.ToString()!),
            new KeyValuePair<string, string>("Titulos", this.Titulos.Count.ToString()),
            new KeyValuePair<string, string>("Valor_Face", this.Total_Face.ToString("N2")),
            new KeyValuePair<string, string>("Juros", this.Total_Juros.ToString("N2")),
            new KeyValuePair<string, string>("Encargos", this.Total_Encargos.ToString("N2")),
            new KeyValuePair<string, string>("Liquido", this.Total_Liquido.ToString("N2"))
        };
        if (this.Taxa_Mensal.HasValue)
        {
            listRestricoes.Add(new KeyValuePair<string, string>("Taxa_Mensal", this.Taxa_Mensal.Value.ToString("N4")));
        }
        if (!string.IsNullOrWhiteSpace(objProcesso.Numero_Financeira))
        {
            listRestricoes.Add(new KeyValuePair<string, string>("Numero_Financeira", objProcesso.Numero_Financeira));
        }

        // One line per title joined by " | " and appended to the event text.
        string sTitulos = string.Join(" | ", this.Titulos.Select(t => $"{t.Documento}: face {t.Valor_Face:N2}, juros {t.Juros:N2}, encargos {t.Encargos:N2}"));
        GlobalUtil.Seguranca.Registrar_Evento(this.myConexao, eEventos.Financeiro_Desconto_Titulo_Aberto, sFonte, $"Desconto nº {objProcesso.Numero}", objProcesso.ID.ToString(), $"Processo de desconto nº {objProcesso.Numero} aberto com {this.Titulos.Count} título(s), face {this.Total_Face:N2}, líquido {this.Total_Liquido:N2}. {sTitulos}", null, listRestricoes.ToArray());
    }

    /// <summary>
    /// Desfaz o processo inteiro: devolve as carteiras dos títulos, exclui o processo, exclui as liquidações dos títulos a receber
    /// e exclui os títulos a pagar de juros e encargos com as quitações. Transação só.
    /// </summary>
    public Exception? Desfazer(int iProcesso_ID, string sFonte)
    {
        // Works from the stored process ID, independent of the titles held by this instance.
        try
        {
            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para desfazer o processo.");
            }

            clsDesconto_Titulo objProcesso = new clsDesconto_Titulo(this.mySessao, this.myConexao) { ID = iProcesso_ID };
            if (!objProcesso.Carregar())
            {
                return new MensagemInformativa_Exception("O processo de desconto não foi localizado. Pode ter sido desfeito por outro usuário.");
            }

            // Any item no longer PENDENTE at the finance company blocks the whole undo.
            clsDesconto_Titulo_Item? objSaiu = objProcesso.Itens.FirstOrDefault(i => i.Situacao != clsDesconto_Titulo_Item.eSituacao.PENDENTE);
            if (objSaiu != null)
            {
                return new MensagemInformativa_Exception($"O título {objSaiu.Documento} já saiu de Pendente na financeira. Processo com título que mudou de situação não pode ser desfeito.");
            }

            // Carrega os movimentos e os títulos a pagar do processo e confere antes de mexer em qualquer coisa.
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Processo_Desconto_Desfazer_Carregar");
            // The procedure returns two tables read by position: receivable liquidation movements
            // first, then payables with their settlement movement.
            sp.Adicionar_Parametro("@dsctt_id", SqlDbType.Int, iProcesso_ID);
            this.myConexao.Carregar_Stored_Procedure(sp);
            DataTable dtMovimentos = sp.Retorno_DataSet.Tables[0];
            DataTable dtTitulos_Pagar = sp.Retorno_DataSet.Tables[1];

            // Cleared entries are checked in both tables before the transaction starts; payable
            // rows without a settlement movement are skipped.
            foreach (DataRow dr in dtMovimentos.Rows.Cast<DataRow>().Concat(dtTitulos_Pagar.Rows.Cast<DataRow>()))
            {
                if (dr["Movimento_Pkey"] != DBNull.Value && Convert.ToBoolean(dr["Compensado"]))
                {
                    return new MensagemInformativa_Exception($"O lançamento bancário do documento {dr["Documento"]} já foi compensado. Descompense no Extrato Bancário antes de desfazer o processo.");
                }
            }

            bool bTransacao = false;
            try
            {
                this.myConexao.Transacao_Begin();
                bTransacao = true;

                // Volta a carteira anterior de cada título.
                foreach (clsDesconto_Titulo_Item item in objProcesso.Itens)
                {
                    // Restores each title's previous portfolio, sending DBNull when none was
                    // saved.
                    sp = new Stored_Procedure("sp_Negocios_Processo_Desconto_Trocar_Carteira");
                    sp.Adicionar_Parametro("@tore_id", SqlDbType.Int, item.Titulo_Receber_ID);
                    sp.Adicionar_Parametro("@acpo_pkey", SqlDbType.Char, string.IsNullOrWhiteSpace(item.Carteira_Anterior_ID) ? (object)DBNull.Value : item.Carteira_Anterior_ID);
                    this.myConexao.Executar_Stored_Procedure(sp);
                }

                // The process is deleted before its movements and payables are removed.
                objProcesso.Excluir();

                // Exclui as liquidações dos títulos a receber.
                foreach (DataRow dr in dtMovimentos.Rows)
                {
                    // Each liquidation is removed through _Excluir_Movimento, which throws on
                    // failure and so rolls back the whole undo.
                    this._Excluir_Movimento(dr["Movimento_Pkey"].ToString()!, eNatureza_Titulo.Receber, sFonte);
                }

                // Títulos a pagar de juros e encargos: exclui a quitação e depois o título.
                List<string> listTitulo_Pagar_Pkey = new List<string>();
                foreach (DataRow dr in dtTitulos_Pagar.Rows)
                {
                    // A payable row may have no settlement movement; its title is still queued for
                    // deletion.
                    if (dr["Movimento_Pkey"] != DBNull.Value)
                    {
                        this._Excluir_Movimento(dr["Movimento_Pkey"].ToString()!, eNatureza_Titulo.Pagar, sFonte);
                    }
                    listTitulo_Pagar_Pkey.Add(dr["Titulo_Pkey"].ToString()!);
                }
                if (listTitulo_Pagar_Pkey.Count > 0)
                {
                    // Payables are deleted inside the current transaction, and any title reported
                    // as blocked aborts the whole undo with its reason.
                    Exclusao_Titulo objExclusao = new Exclusao_Titulo(this.mySessao, this.myConexao);
                    Exception? exErro = objExclusao.Carregar(listTitulo_Pagar_Pkey, eNatureza_Titulo.Pagar);
                    if (exErro != null)
                    {
                        throw exErro;
                    }
                    Exclusao_Titulo.Titulo? objBloqueado = objExclusao.Titulos.FirstOrDefault(t => !t.Liberado);
                    if (objBloqueado != null)
                    {
                        throw new MensagemInformativa_Exception($"O título a pagar {objBloqueado.Documento} gerado pelo processo não pode ser excluído: {objBloqueado.Motivo_Bloqueio}");
                    }
                    exErro = objExclusao.Excluir_Na_Transacao(sFonte);
                    if (exErro != null)
                    {
                        throw exErro;
                    }
                }

                // The audit event is recorded before commit, so a failure here also rolls back the
                // undo.
                this._Registrar_Desfeito(objProcesso, sFonte);

                this.myConexao.Transacao_Commit();
                bTransacao = false;
            }
            catch
            {
                if (bTransacao)
                {
                    this.myConexao.Transacao_Rollback();
                }
                throw;
            }

            return null;
        }
        catch (Exception ex)
        {
            return _Traduzir_Erro_Banco(ex) ?? ex;
        }
    }

    /// <summary>
    /// Loads and deletes one movement for the given nature with the same deletion class for
    /// receivables and payables; an error from either step is thrown so the caller rolls back.
    /// </summary>
    private void _Excluir_Movimento(string sMovimento_Pkey, eNatureza_Titulo Natureza, string sFonte)
    {
        Exclusao_Movimento_Pagar objExcl = new Exclusao_Movimento_Pagar(this.mySessao, this.myConexao);
        Exception? exErro = objExcl.Carregar(sMovimento_Pkey, Natureza);
        if (exErro == null)
        {
            exErro = objExcl.Excluir(sFonte);
        }
        if (exErro != null)
        {
            throw exErro;
        }
    }

    /// <summary>
    /// Values come from the stored process and its items rather than the current list; the batch is
    /// empty when the process has none.
    /// </summary>
    private void _Registrar_Desfeito(BriveVan.Objetos.clsDesconto_Titulo objProcesso, string sFonte)
    {
        List<KeyValuePair<string, string>> listRestricoes = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("Carteira", objProcesso.Carteira_ID),
            new KeyValuePair<string, string>("Financeira", objProcesso.Financeira_ID),
            new KeyValuePair<string, string>("Conta_Bancaria", objProcesso.Conta_Bancaria_ID),
            new KeyValuePair<string, string>("Data", objProcesso.Data.ToString("dd/MM/yyyy")),
            new KeyValuePair<string, string>("Lote", objProcesso.Lote.HasValue ? objProcesso.Lote.Value.ToString()! : string.Empty),
            new KeyValuePair<string, string>("Titulos", objProcesso.Itens.Count.ToString()),
            new KeyValuePair<string, string>("Valor_Face", objProcesso.Itens.Sum(i => i.Valor_Face).ToString("N2")),
            new KeyValuePair<string, string>("Juros", objProcesso.Itens.Sum(i => i.Juros).ToString("N2")),
            new KeyValuePair<string, string>("Encargos", objProcesso.Itens.Sum(i => i.Encargos).ToString("N2")),
        };
        string sTitulos = string.Join(" | ", objProcesso.Itens.Select(i => $"{i.Documento}: face {i.Valor_Face:N2}, juros {i.Juros:N2}, encargos {i.Encargos:N2}"));
        GlobalUtil.Seguranca.Registrar_Evento(this.myConexao, eEventos.Financeiro_Desconto_Titulo_Desfeito, sFonte, $"Desconto nº {objProcesso.Numero}", objProcesso.ID.ToString(), $"Processo de desconto nº {objProcesso.Numero} desfeito: liquidações e títulos a pagar excluídos, carteiras devolvidas. Tinha {sTitulos}", null, listRestricoes.ToArray());
    }

    /// <summary>
    /// Truncates to the given length and leaves shorter text unchanged, for example "DESC 123"
    /// stays whole under 20.
    /// </summary>
    private static string _Cortar(string sTexto, int iTamanho)
    {
        return sTexto.Length <= iTamanho ? sTexto : sTexto.Substring(0, iTamanho);
    }

    /// <summary>
    /// Erro 50000 do banco (THROW de regra) vira mensagem informativa.
    /// </summary>
    private static Exception? _Traduzir_Erro_Banco(Exception? ex)
    {
        // Looks at the exception itself and then one level of InnerException, no deeper.
        Microsoft.Data.SqlClient.SqlException? exSql = ex as Microsoft.Data.SqlClient.SqlException ?? ex?.InnerException as Microsoft.Data.SqlClient.SqlException;
        if (exSql == null)
        {
            return null;
        }
        // Only error number 50000 is translated; any other SQL error or non-SQL exception gives
        // null, so callers fall back to the original exception.
        if (exSql.Number == 50000)
        {
            return new MensagemInformativa_Exception(exSql.Message);
        }
        return null;
    }
}
