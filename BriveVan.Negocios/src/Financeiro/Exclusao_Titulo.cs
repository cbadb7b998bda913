/*
 * Lists receivable or payable titles chosen on screen, decides for each whether it may be deleted,
 * and deletes the allowed ones while writing one event log entry per title. Carregar must run
 * first: it fixes the nature, reads every title through a stored procedure and stores a block
 * reason on it, which splits Titulos into Liberados and Barrados. Excluir or Excluir_Na_Transacao
 * then reads and checks each allowed title again inside a transaction, so a title that changed
 * since the first check stops the whole batch. The public methods return a failure as an Exception
 * instead of throwing it, and return null on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro
{
    /// <summary>
    /// Keeps the loaded titles between calls, so one instance serves one check-then-delete cycle on
    /// the connection held by its base class.
    /// </summary>
    public class Exclusao_Titulo : ClasseBaseConexao
    {
        /// <summary>
        /// Replaced by each Carregar. Deleted titles are removed from it, so after a successful
        /// deletion it holds only the blocked ones.
        /// </summary>
        public List<Titulo> Titulos { get; private set; } = new List<Titulo>();
        public eNatureza_Titulo Natureza { get; private set; }

        /// <summary>
        /// Builds a new list on every read. A title is allowed when its block reason is blank.
        /// </summary>
        public List<Titulo> Liberados
        {
            get
            {
                return this.Titulos.Where(x => x.Liberado).ToList();
            }
        }
        public List<Titulo> Barrados
        {
            get
            {
                return this.Titulos.Where(x => !x.Liberado).ToList();
            }
        }
        /// <summary>
        /// Set only after the deletion work succeeds, and reset to zero by Carregar.
        /// </summary>
        public int Excluidos { get; private set; } = 0;

        public Exclusao_Titulo(clsSessao objSessao) : base(objSessao)
        {
        }

        public Exclusao_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Exclusao_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega os títulos pelas chaves (Pkey) da tela, para conferência – não altera nada no banco.
        /// </summary>
        public Exception Carregar(List<string> listChaves, eNatureza_Titulo Natureza)
        {
            try
            {
                // Carregar never opens a connection itself, so it checks for an open one before
                // doing anything else.
                if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os títulos.");
                }

                // Stored before any loading because _Carregar_Titulo and _Motivo_Bloqueio read it
                // to pick the procedures, columns and rules. Any value other than Receber is
                // handled as payable.
                this.Natureza = Natureza;

                this.Titulos = new List<Titulo>();
                this.Excluidos = 0;

                // The period is loaded once, and every title's check uses it.
                clsPeriodo_Permitido objPeriodo = this._Carregar_Periodo();

                // Distinct stops a key that was marked twice from producing two entries and two
                // deletions of the same title.
                foreach (string sKey in listChaves.Distinct())
                {
                    Titulo item = this._Carregar_Titulo(sKey);

                    // A key that is no longer found is skipped without notice. The call reports
                    // missing titles only when none is found.
                    if (item == null)
                    {
                        continue;
                    }

                    // An empty string here means the title is allowed.
                    item.Motivo_Bloqueio = this._Motivo_Bloqueio(item, objPeriodo);

                    this.Titulos.Add(item);
                }

                if (this.Titulos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Os títulos marcados não foram localizados. Podem ter sido excluídos por outro usuário.");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Exclui os títulos que passam em todas as travas, com registro no log de eventos.
        /// A verificação é refeita antes de apagar.
        /// </summary>
        public Exception Excluir(string sFonte)
        {
            try
            {
                // Takes one snapshot, so the titles deleted, counted and removed below are the
                // same set, even though Liberados builds a new list on each read.
                List<Titulo> initList_Liberados = this.Liberados;

                if (initList_Liberados.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum dos títulos marcados pode ser excluído.");
                }

                // The flag is true only between a successful Transacao_Begin and the commit. The
                // catch therefore rolls back only a transaction this method opened and did not
                // finish, and rolls back nothing when Begin itself throws.
                bool init_Inicializado = false;

                try
                {
                    this.myConexao.Transacao_Begin();

                    init_Inicializado = true;

                    // Throws on the first title that vanished or became blocked. Titles earlier in
                    // the batch were already sent to delete in this transaction, and the rollback
                    // below is what undoes them.
                    this._Excluir_Liberados(initList_Liberados, sFonte);

                    this.myConexao.Transacao_Commit(false);

                    init_Inicializado = false;
                }
                catch
                {
                    if (init_Inicializado)
                    {
                        this.myConexao.Transacao_Rollback();
                    }

                    // The rethrown exception reaches the outer catch and is returned to the
                    // caller.
                    throw;
                }

                // Reached only after the commit, so Excluidos and Titulos change only when the
                // deletions are permanent.
                this.Excluidos = initList_Liberados.Count;

                foreach (Titulo item in initList_Liberados)
                {
                    this.Titulos.Remove(item);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Exclui os títulos liberados dentro de uma transação já aberta por quem chama.
        /// A verificação é refeita antes de apagar, como no Excluir(). Se algum título mudou,
        /// retorna a exceção e o chamador desfaz a transação.
        /// </summary>
        public Exception Excluir_Na_Transacao(string sFonte)
        {
            try
            {
                // Opens, commits and rolls back nothing. The caller owns the transaction and must
                // undo it when a non-null exception comes back.
                if (this.myConexao == null || !this.myConexao.Em_Transacao)
                {
                    return new InvalidOperationException("Exclusao_Titulo.Excluir_Na_Transacao exige transação aberta por quem chama.");
                }

                List<Titulo> initList_Liberados = this.Liberados;

                if (initList_Liberados.Count == 0)
                {
                    return new MensagemInformativa_Exception("Nenhum dos títulos marcados pode ser excluído.");
                }

                this._Excluir_Liberados(initList_Liberados, sFonte);

                // Updated as soon as the procedures run, before the caller decides whether to
                // commit or roll back.
                this.Excluidos = initList_Liberados.Count;

                foreach (Titulo item in initList_Liberados)
                {
                    this.Titulos.Remove(item);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Revalida cada título e exclui os que passaram em todas as travas. Deve rodar
        /// dentro de uma transação. Se algum título mudou depois da conferência, lança a exceção.
        /// </summary>
        private void _Excluir_Liberados(List<Titulo> listLiberados, string sFonte)
        {
            // Used only for the log field Exclusao_Em_Lote. For example, three titles log "Sim (3
            // títulos)" and a single title logs "Não".
            bool init_Em_Lote = listLiberados.Count > 1;

            // Reloaded inside the transaction, so a period that changed after Carregar is checked
            // again.
            clsPeriodo_Permitido initPeriodo = this._Carregar_Periodo();

            foreach (Titulo item in listLiberados)
            {
                // Checks a fresh read instead of the Motivo_Bloqueio saved by Carregar, so the
                // rules apply to the data as it stands now.
                Titulo initAtual = this._Carregar_Titulo(item.Titulo_Pkey);

                if (initAtual == null)
                {
                    throw new MensagemInformativa_Exception("O título " + item.Documento + " não foi localizado. Pode ter sido excluído por outro usuário. Nenhum título foi excluído.");
                }

                string sBloqueio = this._Motivo_Bloqueio(initAtual, initPeriodo);

                if (!string.IsNullOrWhiteSpace(sBloqueio))
                {
                    throw new MensagemInformativa_Exception(sBloqueio + " O título mudou depois da conferência, por isso nenhum título foi excluído.");
                }

                // The event is written on the same connection as the delete and before it, using
                // the values from the fresh read. The participant field is labelled Cliente for
                // receivables and Fornecedor otherwise, and Nota_Terceiros logs "Não" when there
                // is no third-party invoice number.
                Global.GlobalUtil.Seguranca.Registrar_Evento(
                    this.myConexao,
                    this.Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Titulo_Receber_Excluido : eEventos.Financeiro_Titulo_Pagar_Excluido,
                    sFonte,
                    initAtual.Documento,
                    initAtual.Titulo_Pkey,
                    "Título " + initAtual.Documento + " excluído",
                    null,
                    new KeyValuePair<string, string>("Titulo_ID", initAtual.Titulo_ID.ToString()),
                    new KeyValuePair<string, string>("Documento", initAtual.Documento),
                    new KeyValuePair<string, string>("Parcela", initAtual.Parcela),
                    new KeyValuePair<string, string>("Filial", initAtual.Filial),
                    new KeyValuePair<string, string>(this.Natureza == eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor", initAtual.Participante_Codigo + " - " + initAtual.Participante_Nome),
                    new KeyValuePair<string, string>("Descricao", initAtual.Descricao),
                    new KeyValuePair<string, string>("Plano_Contas", initAtual.Plano_Contas),
                    new KeyValuePair<string, string>("Emissao", initAtual.Data_Emissao.ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Vencimento", initAtual.Data_Vencimento.ToString("dd/MM/yyyy")),
                    new KeyValuePair<string, string>("Valor_Emissao", initAtual.Valor_Emissao.ToString("N2")),
                    new KeyValuePair<string, string>("Valor_Liquido", initAtual.Valor_Liquido.ToString("N2")),
                    new KeyValuePair<string, string>("Cheques_Desvinculados", initAtual.Cheques_Vinculados.ToString()),
                    new KeyValuePair<string, string>("Nota_Terceiros", string.IsNullOrWhiteSpace(initAtual.Nota_Terceiros) ? "Não" : initAtual.Nota_Terceiros + " (continua cadastrada)"),
                    new KeyValuePair<string, string>("Exclusao_Em_Lote", init_Em_Lote ? string.Format("Sim ({0} títulos)", listLiberados.Count) : "Não")
                );

                Stored_Procedure initStored;

                // Receivables go to the receivable procedure keyed by @tore_pkey. Any other nature
                // goes to the payable one keyed by @topa_pkey.
                if (this.Natureza == eNatureza_Titulo.Receber)
                {
                    initStored = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Excluir");
                    initStored.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, initAtual.Titulo_Pkey, false);
                }
                else
                {
                    initStored = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Pagar_Excluir");
                    initStored.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, initAtual.Titulo_Pkey, false);
                }

                this.myConexao.Executar_Stored_Procedure(initStored);
            }
        }

        private clsPeriodo_Permitido _Carregar_Periodo()
        {
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);

            objPeriodo.ID = "FINANCEIRO";

            // The result of Carregar is not checked here. _Motivo_Bloqueio reads Carregado to
            // choose its message.
            objPeriodo.Carregar();

            return objPeriodo;
        }

        /// <summary>
        /// Returns null when the procedure yields no row. Otherwise it reads only the first row of
        /// the first table.
        /// </summary>
        private Titulo _Carregar_Titulo(string sTitulo_Pkey)
        {
            Stored_Procedure initStored;

            if (this.Natureza == eNatureza_Titulo.Receber)
            {
                initStored = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Carregar");
                initStored.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, sTitulo_Pkey, false);
            }
            else
            {
                initStored = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Pagar_Carregar");
                initStored.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, sTitulo_Pkey, false);
            }

            this.myConexao.Carregar_Stored_Procedure(initStored);

            if (initStored.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            DataRow row = initStored.Retorno_DataSet.Tables[0].Rows[0];

            // Null dates become DateTime.MinValue and null amounts become zero. Com_Nota is true
            // only for the value 1.
            Titulo item = new Titulo()
            {
                Titulo_Pkey = row["Titulo_Pkey"].ToString(),
                Titulo_ID = Convert.ToInt32(row["Titulo_ID"]),
                Documento = row["Documento"].ToString(),
                Parcela = row["Parcela"].ToString(),
                Filial = row["Filial"].ToString(),
                Participante_Codigo = row["Participante_Codigo"].ToString(),
                Participante_Nome = row["Participante_Nome"].ToString(),
                Descricao = row["Descricao"].ToString(),
                Plano_Contas = row["Plano_Contas"].ToString(),
                Data_Emissao = row["Data_Emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["Data_Emissao"]),
                Data_Vencimento = row["Data_Vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["Data_Vencimento"]),
                Valor_Emissao = row["Valor_Emissao"] == DBNull.Value ? 0.0M : Convert.ToDecimal(row["Valor_Emissao"]),
                Valor_Liquido = row["Valor_Liquido"] == DBNull.Value ? 0.0M : Convert.ToDecimal(row["Valor_Liquido"]),
                Cheques_Vinculados = Convert.ToInt32(row["Cheques_Vinculados"]),
                Outros_Movimentos = Convert.ToInt32(row["Outros_Movimentos"]),
                Renegociado_Original = Convert.ToInt32(row["Renegociado_Original"]),
                Renegociado_Agrupado = Convert.ToInt32(row["Renegociado_Agrupado"]),
                Natureza_Pagar = this.Natureza == eNatureza_Titulo.Pagar,
                Com_Nota = Convert.ToInt32(row["Com_Nota"]) == 1,
                Nota_Numero = row["Nota_Numero"].ToString(),
                Outros_Vinculos = Convert.ToInt32(row["Outros_Vinculos"])
            };

            // Only the columns of the current nature are read, and the others keep their defaults
            // of 0 or false. The rules built on those columns in _Motivo_Bloqueio therefore never
            // block a title of the other nature.
            if (this.Natureza == eNatureza_Titulo.Receber)
            {
                item.Com_Boleto = Convert.ToInt32(row["Com_Boleto"]) == 1;
                item.Em_CNAB = Convert.ToInt32(row["Em_CNAB"]);
                item.Com_Taxa = Convert.ToInt32(row["Com_Taxa"]);
                item.Em_Serasa = Convert.ToInt32(row["Em_Serasa"]);
            }
            else
            {
                item.Em_Bordero = Convert.ToInt32(row["Em_Bordero"]);
                item.Em_Sispag = Convert.ToInt32(row["Em_Sispag"]);
                item.Em_OP = Convert.ToInt32(row["Em_OP"]);
            }

            return item;
        }

        /// <summary>
        /// Retorna o motivo do bloqueio do título, ou vazio se ele pode ser excluído.
        /// </summary>
        private string _Motivo_Bloqueio(Titulo objTitulo, clsPeriodo_Permitido objPeriodo)
        {
            // The first rule that matches decides, so the order of the checks sets which message
            // the user sees. For example, a title with 2 extra movements that is also in a borderô
            // reports only the movements.
            string sTitulo = "O título " + objTitulo.Documento;
            string sNaoCobrar = "Para deixar de cobrar, zere a emissão e o líquido pelo Alterar do título.";

            if (objTitulo.Outros_Movimentos > 0)
            {
                return string.Format("{0} tem {1} movimento(s) além da emissão (pagamento, desconto, juros ou lançamento bancário). Exclua antes esses movimentos pela aba Movimentações Financeiras do título.", sTitulo, objTitulo.Outros_Movimentos);
            }

            if (objTitulo.Renegociado_Agrupado > 0)
            {
                return sTitulo + " foi gerado por renegociação de outros títulos. Para voltar atrás, use Desfazer Agrupamento na aba Renegociação do título.";
            }

            if (objTitulo.Renegociado_Original > 0)
            {
                return sTitulo + " foi renegociado em outro título e não pode ser excluído.";
            }

            // A receivable generated by its own invoice stops here in either case, so it never
            // reaches the general CNAB and boleto messages below. The CNAB count only chooses
            // which text is shown.
            if (objTitulo.Com_Nota && this.Natureza == eNatureza_Titulo.Receber)
            {
                if (objTitulo.Em_CNAB <= 0)
                {
                    return sTitulo + " foi gerado pela nota fiscal própria " + objTitulo.Nota_Numero + ". Ele sai com o cancelamento da nota.";
                }

                return sTitulo + " foi gerado pela nota fiscal própria " + objTitulo.Nota_Numero + " e já foi enviado ao banco por CNAB. Para cancelar a nota, abra o título e use \"Desatrelar\" no bloco Nota Fiscal da aba Mais Informações: ele deixa a nota e fica zerado.";
            }

            if (objTitulo.Em_Bordero > 0)
            {
                return sTitulo + " está em borderô de pagamento. Remova-o do borderô antes de excluir.";
            }

            if (objTitulo.Em_Sispag > 0)
            {
                return sTitulo + " já foi enviado ao SISPAG e não pode ser excluído.";
            }

            if (objTitulo.Em_OP > 0)
            {
                return sTitulo + " está ligado a apontamento de ordem de produção e não pode ser excluído.";
            }

            if (objTitulo.Em_CNAB > 0)
            {
                return sTitulo + " está em remessa CNAB enviada ao banco e não pode ser excluído. " + sNaoCobrar;
            }

            if (objTitulo.Com_Boleto)
            {
                return sTitulo + " tem boleto emitido (nosso número) e não pode ser excluído. " + sNaoCobrar;
            }

            if (objTitulo.Com_Taxa > 0)
            {
                return sTitulo + " tem taxa administrativa lançada no contas a pagar e não pode ser excluído.";
            }

            if (objTitulo.Em_Serasa > 0)
            {
                return sTitulo + " foi enviado ao Serasa e não pode ser excluído.";
            }

            if (objTitulo.Outros_Vinculos > 0)
            {
                return sTitulo + " tem registros ligados a ele (cobrança, cartão, cheque, junção, protesto ou comissão específica) e não pode ser excluído.";
            }

            // Checked last, and against the emission date only. An emission read as null was
            // turned into DateTime.MinValue and is tested like any other date.
            if (!objPeriodo.Eh_Data_Permitida(objTitulo.Data_Emissao))
            {
                // When the period was not loaded, the message asks for it to be registered instead
                // of showing a date range.
                if (!objPeriodo.Carregado)
                {
                    return string.Format("A emissão do título {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.", objTitulo.Documento, objTitulo.Data_Emissao);
                }

                return string.Format("A emissão do título {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido, de {2:dd/MM/yyyy} a {3:dd/MM/yyyy}.", objTitulo.Documento, objTitulo.Data_Emissao, objPeriodo.Data_Inicial, objPeriodo.Data_Final);
            }

            // Blank means allowed, and Liberado is computed from this.
            return string.Empty;
        }

        /// <summary>
        /// Screens read it through public getters. The internal setters leave filling it to this
        /// assembly, and the internal counters feed only the block rules.
        /// </summary>
        public class Titulo
        {
            public string Titulo_Pkey { get; internal set; } = string.Empty;
            public int Titulo_ID { get; internal set; }
            public string Documento { get; internal set; } = string.Empty;
            public string Parcela { get; internal set; } = string.Empty;
            public string Filial { get; internal set; } = string.Empty;
            public string Participante_Codigo { get; internal set; } = string.Empty;
            public string Participante_Nome { get; internal set; } = string.Empty;
            public string Descricao { get; internal set; } = string.Empty;
            public string Plano_Contas { get; internal set; } = string.Empty;
            public DateTime Data_Emissao { get; internal set; } = DateTime.MinValue;
            public DateTime Data_Vencimento { get; internal set; } = DateTime.MinValue;
            public decimal Valor_Emissao { get; internal set; } = 0.0M;
            public decimal Valor_Liquido { get; internal set; } = 0.0M;
            public int Cheques_Vinculados { get; internal set; }
            public string Motivo_Bloqueio { get; internal set; } = string.Empty;
            public bool Liberado
            {
                get
                {
                    return string.IsNullOrWhiteSpace(this.Motivo_Bloqueio);
                }
            }
            /// <summary>
            /// Returns the invoice number only for payable titles that have an invoice, and blank
            /// otherwise. The deletion log uses it to note that the invoice stays registered.
            /// </summary>
            public string Nota_Terceiros
            {
                get
                {
                    if (!this.Com_Nota || !this.Natureza_Pagar)
                    {
                        return string.Empty;
                    }

                    return this.Nota_Numero;
                }
            }

            internal bool Natureza_Pagar { get; set; }
            internal int Outros_Movimentos { get; set; }
            internal int Renegociado_Original { get; set; }
            internal int Renegociado_Agrupado { get; set; }
            internal bool Com_Nota { get; set; }
            internal int Em_Bordero { get; set; }
            internal int Em_Sispag { get; set; }
            internal int Em_OP { get; set; }
            internal bool Com_Boleto { get; set; }
            internal int Em_CNAB { get; set; }
            internal int Com_Taxa { get; set; }
            internal int Em_Serasa { get; set; }
            internal int Outros_Vinculos { get; set; }
            internal string Nota_Numero { get; set; } = string.Empty;
        }
    }
}
