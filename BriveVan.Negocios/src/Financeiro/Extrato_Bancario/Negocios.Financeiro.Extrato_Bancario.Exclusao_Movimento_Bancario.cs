using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using Microsoft.Data.SqlClient;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// O que sai junto quando se exclui um movimento pelo extrato bancário: o
    /// movimento escolhido e tudo que ficou ligado a ele na hora de gravar --
    /// a outra perna da transferência, os dois estornos de uma transferência e a
    /// outra perna do estorno. O que foi lançado pelo título (baixa/contas a
    /// pagar-receber) não sai daqui. Um movimento de crédito de cliente ou
    /// fornecedor não tem exclusão pelo extrato; o lançamento contrário serve como
    /// ajuste. O grupo vem de uma consulta do servidor
    /// (sp_Negocios_Exclusao_Movimento_Bancario_Carregar).
    /// </summary>
    public class Exclusao_Movimento_Bancario : ClasseBaseConexao
    {
        /// <summary>Papel do movimento no grupo que sai junto.</summary>
        public enum ePapel
        {
            /// <summary>
            /// These numbers must match the Papel column returned by the load procedure.
            /// </summary>
            Escolhido = 0,
            Outra_Perna = 1,
            Estorno = 2,
            Outra_Perna_Estorno = 3
        }

        /// <summary>Um movimento do grupo.</summary>
        public class Item
        {
            public ePapel Papel { get; internal set; }
            public string Pkey { get; internal set; } = string.Empty;
            public string Documento { get; internal set; } = string.Empty;
            public string Historico { get; internal set; } = string.Empty;
            public decimal Valor { get; internal set; }
            public bool Compensado { get; internal set; }
            public DateTime Data_Referencia { get; internal set; } = DateTime.MinValue;
            public int Conta_ID { get; internal set; } = int.MinValue;
            public string Conta_Pkey { get; internal set; } = string.Empty;
            public string Conta_Descricao { get; internal set; } = string.Empty;
            public DateTime Data_Conciliacao { get; internal set; } = DateTime.MinValue;

            /// <summary>Crédito de cliente ou fornecedor não tem exclusão pelo extrato.</summary>
            public bool Conta_Credito { get; internal set; }

            /// <summary>Movimento criado pela baixa de um título -- sai pelo título, nunca aqui.</summary>
            public bool Ligado_Titulo { get; internal set; }

            /// <summary>Quantos cheques há neste movimento.</summary>
            public int Cheques { get; internal set; }

            public string Chave_Transferencia { get; internal set; } = string.Empty;

            /// <summary>Importação do extrato (bamoi_id), quando houver.</summary>
            public int Importacao_ID { get; internal set; } = int.MinValue;
        }

        /// <summary>O que sai junto: o movimento escolhido e o que pertence a ele (inclusive o próprio).</summary>
        public List<Item> Itens { get; private set; } = new List<Item>();

        /// <summary>O movimento escolhido.</summary>
        public Item? Escolhido
        {
            // This is null when the query returned no rows or no row with Papel 0.
            get { return Itens.FirstOrDefault(i => i.Papel == ePapel.Escolhido); }
        }

        /// <summary>O que sai junto: as pernas e os estornos do movimento escolhido.</summary>
        public List<Item> Itens_Junto
        {
            // Each read builds a new list, so changes to it do not affect Itens.
            get { return Itens.Where(i => i.Papel != ePapel.Escolhido).ToList(); }
        }

        /// <summary>Total de cheques que saem junto.</summary>
        public int Cheques
        {
            // Cheques of every item are summed, the chosen entry included.
            get { return Itens.Sum(i => i.Cheques); }
        }

        /// <summary>Indica que a exclusão foi efetivada.</summary>
        public bool Excluido { get; private set; }

        public Exclusao_Movimento_Bancario(clsSessao objSessao) : base(objSessao)
        {
        }

        public Exclusao_Movimento_Bancario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Exclusao_Movimento_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega o movimento escolhido e tudo que sairia junto com ele.
        /// Pode ser chamado quantas vezes for preciso até a exclusão.
        /// </summary>
        public Exception? Carregar(string sBamo_Pkey)
        {
            try
            {
                // A blank key is refused before any query runs. Otherwise the key is trimmed to
                // match the char parameter.
                if (string.IsNullOrWhiteSpace(sBamo_Pkey))
                {
                    return new MensagemInformativa_Exception("Escolha no extrato o movimento a excluir.");
                }

                _Carregar_Itens(sBamo_Pkey.Trim());

                // A missing chosen row means the entry no longer exists. Itens may then be empty.
                if (Escolhido == null)
                {
                    return new MensagemInformativa_Exception("O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato.");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void _Carregar_Itens(string sBamo_Pkey)
        {
            Stored_Procedure objSP = new("sp_Negocios_Exclusao_Movimento_Bancario_Carregar");
            objSP.Adicionar_Parametro("@bamo_pkey", System.Data.SqlDbType.Char, sBamo_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            // Each load replaces the list, so repeated Carregar calls never accumulate items.
            Itens = new List<Item>();
            foreach (System.Data.DataRow rs in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Itens.Add(new Item
                {
                    Papel = (ePapel)Convert.ToInt32(rs["Papel"]),
                    Pkey = rs["bamo_pkey"].ToString()!.Trim(),
                    Documento = rs["bamo_docu_numb"].ToString()!,
                    Historico = rs["bamo_hist"].ToString()!,
                    Valor = Convert.ToDecimal(rs["bamo_valu"]),
                    Compensado = Convert.ToBoolean(rs["Compensado"]),
                    Data_Referencia = Convert.ToDateTime(rs["bamo_data_refe"]),
                    Conta_ID = Convert.ToInt32(rs["bacc_id"]),
                    Conta_Pkey = rs["bacc_pkey"].ToString()!,
                    Conta_Descricao = rs["Conta_Descricao"].ToString()!,
                    Data_Conciliacao = rs["bacc_data_conciliacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rs["bacc_data_conciliacao"]),
                    Conta_Credito = Convert.ToBoolean(rs["Conta_Credito"]),
                    Ligado_Titulo = Convert.ToBoolean(rs["Ligado_Titulo"]),
                    Cheques = Convert.ToInt32(rs["Cheques"]),
                    Chave_Transferencia = rs["bamo_chave_transf"] == DBNull.Value ? string.Empty : rs["bamo_chave_transf"].ToString()!,
                    Importacao_ID = rs["bamo_bamoi_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(rs["bamo_bamoi_id"])
                });
            }
        }

        /// <summary>
        /// Valida a exclusão sem efetivar: conexão, movimento escolhido carregado,
        /// conta de crédito, movimento criado por título, e se algum o que sai junto
        /// está num dia bloqueado ou fora do período financeiro. Retorna a mensagem,
        /// ou null se pode excluir.
        /// </summary>
        public Exception? Validar()
        {
            try
            {
                return _Validar();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Quando true, Excluir roda dentro de uma transação aberta por quem chama e
        /// não abre nem encerra a transação do banco.
        /// </summary>
        public bool Transacao_Externa { get; set; }

        /// <summary>Exclui o movimento escolhido e o que sai junto com ele e recalcula o saldo das contas tocadas.</summary>
        public Exception? Excluir(string sFonte)
        {
            try
            {
                // In external mode this class never begins, commits or rolls back. A transaction
                // must already be open on the shared connection.
                if (Transacao_Externa && !myConexao.Em_Transacao)
                {
                    return new InvalidOperationException("Exclusao_Movimento_Bancario com Transacao_Externa exige transação aberta por quem chama.");
                }

                // Excluido is never cleared, not even by Carregar, so an instance deletes at most
                // once.
                if (Excluido)
                {
                    return new MensagemInformativa_Exception("Este movimento já foi excluído.");
                }

                Item? objEscolhido = Escolhido;
                if (objEscolhido == null)
                {
                    return new MensagemInformativa_Exception("Não existe movimento carregado para excluir.");
                }

                // Sorted keys of the group the user confirmed, taken before the reload inside the
                // transaction. If the reloaded group differs, nothing is deleted.
                string sChaves_Antes = _Chaves(Itens);
                bool bTransacao_Propria = false;

                try
                {
                    if (!Transacao_Externa)
                    {
                        myConexao.Transacao_Begin();
                        bTransacao_Propria = true;
                    }

                    // Confere de novo dentro da transação a partir do movimento confirmado,
                    // para sair a mesma conjunto mesmo se algo mudou desde o carregamento.
                    _Carregar_Itens(objEscolhido.Pkey);

                    if (Escolhido == null)
                    {
                        throw new MensagemInformativa_Exception("O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato.");
                    }

                    // Validation runs again on the fresh rows, because a period or a blocking date
                    // may have changed since Validar was called outside the transaction.
                    Exception? objErro_Validar = _Validar();
                    if (objErro_Validar != null)
                    {
                        throw objErro_Validar;
                    }

                    // Compared as sorted strings, so row order from the query does not matter. For
                    // example, a confirmed "A,B" against a reloaded "A,B,C" means a reversal was
                    // added meanwhile, and the deletion stops.
                    if (_Chaves(Itens) != sChaves_Antes)
                    {
                        throw new MensagemInformativa_Exception("O que sairia junto com o movimento mudou depois da confirmação. Outro usuário pode ter mexido na transferência ou nos estornos dela. Nada foi excluído. Atualize o extrato e tente de novo.");
                    }

                    // Registra o que sai pelo extrato.
                    foreach (Item objItem in Itens)
                    {
                        List<KeyValuePair<string, string>> lstDados = new()
                        {
                            new("Papel", Texto_Papel(objItem.Papel)),
                            new("Conta_Bancaria", objItem.Conta_Descricao),
                            new("Data_Extrato", objItem.Data_Referencia.ToString("dd/MM/yyyy HH:mm:ss")),
                            new("Valor", objItem.Valor.ToString("N2")),
                            new("Compensado", objItem.Compensado ? "Sim" : "Não"),
                            new("Historico", objItem.Historico),
                            new("Cheques", objItem.Cheques.ToString()),
                            new("Transferencia", objItem.Chave_Transferencia),
                            new("Movimento_Escolhido", objEscolhido.Pkey)
                        };
                        // int.MinValue marks an entry that did not come from a statement import,
                        // so no Importacao_ID is logged.
                        if (objItem.Importacao_ID != int.MinValue)
                        {
                            lstDados.Add(new KeyValuePair<string, string>("Importacao_ID", objItem.Importacao_ID.ToString()));
                        }

                        // One event is written per item. The chosen entry has an empty note, and
                        // every other entry states its role. Each event also records the chosen
                        // key in Movimento_Escolhido.
                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Financeiro_Movimento_Bancario_Excluido,
                            sFonte, objItem.Documento, objItem.Pkey,
                            objItem.Papel == ePapel.Escolhido ? string.Empty :
                            $"Excluído junto com o movimento escolhido ({Texto_Papel(objItem.Papel)})",
                            (List<clsRestricoes_Item>?)null, lstDados.ToArray());
                    }

                    Stored_Procedure objSP = new("sp_Negocios_Exclusao_Movimento_Bancario_Excluir");
                    // All keys go in one comma-separated call. Keys were trimmed on load, so no
                    // char padding reaches the list.
                    objSP.Adicionar_Parametro("@bamo_pkey_in", System.Data.SqlDbType.VarChar, string.Join(",", Itens.Select(i => i.Pkey)), false);
                    myConexao.Executar_Stored_Procedure(objSP);

                    // Recalcula o saldo de cada conta tocada, a partir da data do primeiro
                    // movimento excluído.
                    foreach (IGrouping<string, Item> objConta in Itens.GroupBy(i => i.Conta_Pkey))
                    {
                        clsConta_Bancaria objConta_Bancaria = new(mySessao, myConexao);
                        objConta_Bancaria.Pkey = objConta.Key;
                        // The saldo is rebuilt from the earliest deleted day of that account, with
                        // the time dropped. Entries on 03 and 07 in one account recalculate from
                        // 03.
                        objConta_Bancaria.Recalcular_Saldo(objConta.Min(i => i.Data_Referencia).Date);
                    }

                    if (bTransacao_Propria)
                    {
                        myConexao.Transacao_Commit(false);
                        // The flag is cleared after the commit, so the catch below cannot try to
                        // roll back a committed transaction.
                        bTransacao_Propria = false;
                    }
                }
                catch
                {
                    // Only a transaction begun here is rolled back. An external one is left for
                    // the caller to decide.
                    if (bTransacao_Propria)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }

                // This is reached only after the commit, or after all work in external mode.
                Excluido = true;
                return null;
            }
            catch (Exception ex)
            {
                // Errors are returned, not thrown. The caller must treat a non-null result as
                // failure.
                return ex;
            }
        }

        private Exception? _Validar()
        {
            // A missing or closed connection is reported as a message instead of failing later
            // inside the query.
            if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para excluir o movimento.");
            }

            if (Escolhido == null)
            {
                return new MensagemInformativa_Exception("Não existe movimento carregado para excluir.");
            }

            // Any credit-account item blocks the whole group, not only the chosen entry.
            if (Itens.Any(i => i.Conta_Credito))
            {
                return new MensagemInformativa_Exception("Movimento de conta de crédito de cliente ou fornecedor não é excluído pelo extrato. Use o lançamento de crédito para fazer o lançamento contrário.");
            }

            // The first linked item found picks the message. It tells whether the chosen entry
            // itself or a companion came from a bill payment.
            Item? objLigado_Titulo = Itens.FirstOrDefault(i => i.Ligado_Titulo);
            if (objLigado_Titulo != null)
            {
                // O próprio movimento escolhido foi criado pela baixa de um título: o que é
                // desfeito é a própria baixa, e o único caminho dela é o movimento de baixa
                // no título.
                if (objLigado_Titulo.Papel == ePapel.Escolhido)
                {
                    return new MensagemInformativa_Exception(
                        "Este movimento foi criado pela baixa de um título. Para excluí-lo, exclua o movimento de baixa no próprio título, que desfaz também o efeito no título.");
                }

                return new MensagemInformativa_Exception(
                    $"{_Maiuscula(_Identificar(objLigado_Titulo))} sairia junto e foi criado pela baixa de um título. "
                    + "Para resolver, exclua primeiro o movimento de baixa no próprio título.");
            }

            // Período financeiro e dias bloqueados valem para o escolhido e para o que sai junto,
            // com a data de cada um. O que sai junto não pode estar em dia bloqueado ou fora do
            // período financeiro -- apagaria lançamentos de um periodo fechado com o escolhido.
            clsPeriodo_Permitido objPeriodo = new(mySessao, myConexao);
            // Every item is checked against the single "FINANCEIRO" period, each with its own
            // date.
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            foreach (Item objItem in Itens)
            {
                // Only the day is compared. The time of Data_Referencia is ignored for both the
                // period and the blocking checks.
                DateTime dDia = objItem.Data_Referencia.Date;

                if (!objPeriodo.Eh_Data_Permitida(dDia))
                {
                    return new MensagemInformativa_Exception(
                        $"{_Maiuscula(_Identificar(objItem))} está num dia fora do período financeiro permitido. {_Texto_Periodo(objPeriodo)}");
                }

                // The comparison is inclusive. If the account is blocked until 10/05, an entry on
                // 10/05 is refused and one on 11/05 passes. A null blocking date loads as
                // DateTime.MinValue, so no day is blocked.
                if (dDia <= objItem.Data_Conciliacao.Date)
                {
                    return new MensagemInformativa_Exception(
                        $"{_Maiuscula(_Identificar(objItem))} está num dia bloqueado: a conta está com o movimento bloqueado até {objItem.Data_Conciliacao:dd/MM/yyyy}. " +
                        "Para resolver, peça para alterar o bloqueio da conta.");
                }
            }

            return null;
        }

        private static string _Chaves(IEnumerable<Item> lstItens)
        {
            // Keys are sorted and comma-joined, so {"B","A"} and {"A","B"} both give "A,B". A key
            // returned twice appears twice and changes the string.
            return string.Join(",", lstItens.Select(i => i.Pkey).OrderBy(s => s));
        }

        private static string _Identificar(Item objItem)
        {
            string sDocumento = string.IsNullOrWhiteSpace(objItem.Documento) ? "sem documento" : "documento " + objItem.Documento;
            string sPapel = objItem.Papel switch
            {
                ePapel.Outra_Perna => "a outra perna da transferência",
                ePapel.Estorno => "o estorno",
                ePapel.Outra_Perna_Estorno => "a outra perna do estorno",
                _ => "o movimento"
            };
            // The trailing comma lets callers continue the sentence, as in "... (documento 12,
            // 1.500,00), sairia junto ...".
            return $"{sPapel}, de {objItem.Data_Referencia:dd/MM/yyyy} na conta {objItem.Conta_Descricao} ({sDocumento}, {objItem.Valor:N2}),";
        }

        /// <summary>Texto do papel de um item.</summary>
        public static string Texto_Papel(ePapel Papel)
        {
            return Papel switch
            {
                ePapel.Outra_Perna => "Outra perna da transferência",
                ePapel.Estorno => "Estorno do movimento",
                ePapel.Outra_Perna_Estorno => "Outra perna do estorno",
                _ => "Movimento escolhido"
            };
        }

        private static string _Maiuscula(string sTexto)
        {
            // Empty or null text is returned unchanged, avoiding an index error on sTexto[0].
            return string.IsNullOrEmpty(sTexto) ? sTexto : char.ToUpper(sTexto[0]) + sTexto.Substring(1);
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // When no period is registered, the message points to where it is set up instead of
            // showing empty dates.
            if (!objPeriodo.Carregado)
            {
                return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            }

            return $"O período permitido vai de {objPeriodo.Data_Inicial:dd/MM/yyyy} a {objPeriodo.Data_Final:dd/MM/yyyy}.";
        }
    }
}
