using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Exclusão de um movimento bancário pelo extrato. O movimento é carregado pela
    /// chave (bamo_pkey). Se o movimento escolhido for uma perna de uma transferência,
    /// ou tiver um estorno, as outras pernas saem na mesma transação.
    /// </summary>
    public class Exclusao_Movimento_Bancario : ClasseBaseConexao
    {
        /// <summary>
        /// O que existe por trás de cada movimento que deve sair. Ao lado do escolhido
        /// podem vir uma perna da transferência, um estorno e a outra perna do estorno.
        /// </summary>
        public enum ePapel
        {
            /// <summary>
            /// O movimento que foi pedido na chave.
            /// </summary>
            Escolhido = 0,
            /// <summary>
            /// A outra perna de uma transferência entre contas.
            /// </summary>
            Outra_Perna = 1,
            /// <summary>
            /// O estorno do movimento escolhido. Sempre é excluído junto.
            /// </summary>
            Estorno = 2,
            /// <summary>
            /// A outra perna do estorno, quando ele também foi uma transferência.
            /// </summary>
            Outra_Perna_Estorno = 3,
        }

        /// <summary>
        /// Um movimento que faz parte do que sai. Em memória, carregado por
        /// sp_Negocios_Exclusao_Movimento_Bancario_Carregar.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Valor do movimento.
            /// </summary>
            public decimal Valor { get; internal set; }
            /// <summary>
            /// Papel do movimento no que sai junto.
            /// </summary>
            public ePapel Papel { get; internal set; } = ePapel.Escolhido;
            /// <summary>
            /// Chave do movimento.
            /// </summary>
            public string Pkey { get; internal set; } = string.Empty;
            /// <summary>
            /// Documento do movimento.
            /// </summary>
            public string Documento { get; internal set; } = string.Empty;
            /// <summary>
            /// Histórico do movimento.
            /// </summary>
            public string Historico { get; internal set; } = string.Empty;
            /// <summary>
            /// Indica se o movimento foi compensado.
            /// </summary>
            public bool Compensado { get; internal set; } = false;
            /// <summary>
            /// Data do movimento no extrato. Usada para o bloqueio por conta e para dizer qual o primeiro dia de saldo a refazer.
            /// </summary>
            public DateTime Data_Referencia { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// Id da conta bancária do movimento.
            /// </summary>
            public int Conta_ID { get; internal set; } = int.MinValue;
            /// <summary>
            /// Chave da conta bancária do movimento. É onde o saldo é refeito depois.
            /// </summary>
            public string Conta_Pkey { get; internal set; } = string.Empty;
            /// <summary>
            /// Descrição da conta bancária.
            /// </summary>
            public string Conta_Descricao { get; internal set; } = string.Empty;
            /// <summary>
            /// Data de conciliação da conta bancária. Dia igual ou anterior é dia bloqueado.
            /// </summary>
            public DateTime Data_Conciliacao { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// Indica se o movimento é de uma conta de crédito de cliente ou fornecedor. Esses são excluídos pelo lançamento de crédito, que faz o lançamento contrário.
            /// </summary>
            public bool Conta_Credito { get; internal set; } = false;
            /// <summary>
            /// Indica se o movimento está ligado a um título.
            /// </summary>
            public bool Ligado_Titulo { get; internal set; } = false;
            /// <summary>
            /// Quantidade de cheques que o movimento tem.
            /// </summary>
            public int Cheques { get; internal set; } = 0;
            /// <summary>
            /// Chave da mesma transferência que o movimento pertence. Vazio quando o movimento não é de transferência entre contas.
            /// </summary>
            public string Chave_Transferencia { get; internal set; } = string.Empty;
            /// <summary>
            /// Id do item de importação de extrato do movimento. int.MinValue quando não veio de importação.
            /// </summary>
            public int Importacao_ID { get; internal set; } = int.MinValue;
        }

        /// <summary>
        /// Movimento que foi pedido na chave. null enquanto não foi carregado.
        /// </summary>
        public Item? Escolhido
        {
            // Returns the first item with the chosen role; null before loading or when the key was
            // not found.
            get { return Itens.FirstOrDefault(i => i.Papel == ePapel.Escolhido); }
        }

        /// <summary>
        /// Outros movimentos que sairiam junto. Para a mensagem de confirmação dizer o que o usuário tocaria.
        /// </summary>
        public List<Item> Itens_Junto
        {
            get { return Itens.Where(i => i.Papel != ePapel.Escolhido).ToList(); }
        }

        /// <summary>
        /// Quantidade de cheques que saem ao todo.
        /// </summary>
        public int Cheques
        {
            get { return Itens.Sum(i => i.Cheques); }
        }

        /// <summary>
        /// Itens que farão parte da exclusão, preenchidos ao carregar.
        /// </summary>
        public List<Item> Itens { get; private set; } = new List<Item>();
        /// <summary>
        /// Indica se a exclusão já aconteceu.
        /// </summary>
        public bool Excluido { get; private set; } = false;

        public Exclusao_Movimento_Bancario(clsSessao objSessao) : base(objSessao) { }
        public Exclusao_Movimento_Bancario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Exclusao_Movimento_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carrega o movimento da chave, junto com o que sai junto.
        /// </summary>
        public Exception? Carregar(string sBamo_Pkey)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(sBamo_Pkey))
                    return new MensagemInformativa_Exception("Escolha no extrato o movimento a excluir.");

                _Carregar_Itens(sBamo_Pkey.Trim());

                // An empty result means the key no longer exists, for example when another user
                // already deleted it.
                if (Escolhido == null)
                    return new MensagemInformativa_Exception("O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato.");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Lê o movimento escolhido e os movimentos que estão por trás dele.
        /// </summary>
        private void _Carregar_Itens(string sBamo_Pkey)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Exclusao_Movimento_Bancario_Carregar");
            objStored.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sBamo_Pkey, false);
            myConexao.Carregar_Stored_Procedure(objStored);

            // Itens is replaced, never appended to, so a reload never duplicates items.
            Itens = new List<Item>();
            // Papel is cast straight to ePapel, so a value outside 0 to 3 becomes an unnamed role,
            // which the texts treat as the chosen movement.
            foreach (DataRow row in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                Itens.Add(new Item
                {
                    Papel = (ePapel)Convert.ToInt32(row["Papel"]),
                    Pkey = row["bamo_pkey"].ToString()!.Trim(),
                    Documento = row["bamo_docu_numb"].ToString()!,
                    Historico = row["bamo_hist"].ToString()!,
                    Valor = Convert.ToDecimal(row["bamo_valu"]),
                    Compensado = Convert.ToBoolean(row["Compensado"]),
                    Data_Referencia = Convert.ToDateTime(row["bamo_data_refe"]),
                    Conta_ID = Convert.ToInt32(row["bacc_id"]),
                    Conta_Pkey = row["bacc_pkey"].ToString()!,
                    Conta_Descricao = row["Conta_Descricao"].ToString()!,
                    Data_Conciliacao = row["bacc_data_conciliacao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["bacc_data_conciliacao"]),
                    Conta_Credito = Convert.ToBoolean(row["Conta_Credito"]),
                    Ligado_Titulo = Convert.ToBoolean(row["Ligado_Titulo"]),
                    Cheques = Convert.ToInt32(row["Cheques"]),
                    Chave_Transferencia = row["bamo_chave_transf"] == DBNull.Value ? string.Empty : row["bamo_chave_transf"].ToString()!,
                    Importacao_ID = row["bamo_bamoi_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(row["bamo_bamoi_id"]),
                });
            }
        }

        /// <summary>
        /// Valida se o movimento pode ser excluído agora (conta de crédito, ligação com título, período permitido e bloqueio da conta). Não carrega nada.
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
        /// Exclui o movimento escolhido e tudo que sai junto, numa transação. Se o que sai junto mudou desde o carregamento, nada é excluído. A auditoria registra uma linha por movimento, cada uma com o papel dele, e os saldos das contas afetadas são refeitos a partir do primeiro dia mexido.
        /// </summary>
        public Exception? Excluir(string sFonte)
        {
            try
            {
                // Guards against a second deletion with the same instance, which would otherwise
                // reload and fail with a less clear message.
                if (Excluido)
                    return new MensagemInformativa_Exception("Este movimento já foi excluído.");

                Item? objEscolhido = Escolhido;
                if (objEscolhido == null)
                    return new MensagemInformativa_Exception("Não existe movimento carregado para excluir.");

                // Taken before the reload because the reload replaces Itens; this is the set the
                // user saw when confirming.
                string sChaves_Antes = _Chaves(Itens);
                bool bTransacao_Iniciada = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Iniciada = true;

                    // The set is reloaded inside the transaction so validation and the change
                    // check see the rows as they are now, not as they were at confirmation; a
                    // concurrent delete or change then aborts the whole exclusion instead of
                    // leaving orphan legs.
                    _Carregar_Itens(objEscolhido.Pkey);
                    if (Escolhido == null)
                        throw new MensagemInformativa_Exception("O movimento escolhido não foi localizado. Pode ter sido excluído por outro usuário. Atualize o extrato.");

                    Exception? exValidar = _Validar();
                    if (exValidar != null) throw exValidar;

                    // O que foi carregado antes precisa ser exatamente o que está lá agora.
                    if (_Chaves(Itens) != sChaves_Antes)
                        throw new MensagemInformativa_Exception("O que sairia junto com o movimento mudou depois da confirmação. Outro usuário pode ter mexido na transferência ou nos estornos dela. Nada foi excluído. Atualize o extrato e tente de novo.");

                    // Registra na auditoria antes da exclusão.
                    foreach (Item objMovimento in Itens)
                    {
                        List<KeyValuePair<string, string>> lstDetalhes = new List<KeyValuePair<string, string>>
                        {
                            new KeyValuePair<string, string>("Papel", Texto_Papel(objMovimento.Papel)),
                            new KeyValuePair<string, string>("Conta_Bancaria", objMovimento.Conta_Descricao),
                            new KeyValuePair<string, string>("Data_Extrato", objMovimento.Data_Referencia.ToString("dd/MM/yyyy HH:mm:ss")),
                            new KeyValuePair<string, string>("Valor", objMovimento.Valor.ToString("N2")),
                            new KeyValuePair<string, string>("Compensado", objMovimento.Compensado ? "Sim" : "Não"),
                            new KeyValuePair<string, string>("Historico", objMovimento.Historico),
                            new KeyValuePair<string, string>("Cheques", objMovimento.Cheques.ToString()),
                            new KeyValuePair<string, string>("Transferencia", objMovimento.Chave_Transferencia),
                            new KeyValuePair<string, string>("Movimento_Escolhido", objEscolhido.Pkey),
                        };
                        // Added only for imported movements, so the audit does not store the
                        // int.MinValue sentinel.
                        if (objMovimento.Importacao_ID != int.MinValue)
                            lstDetalhes.Add(new KeyValuePair<string, string>("Importacao_ID", objMovimento.Importacao_ID.ToString()));

                        Seguranca.Registrar_Evento(
                            myConexao,
                            eEventos.Financeiro_Movimento_Bancario_Excluido,
                            sFonte,
                            objMovimento.Documento,
                            objMovimento.Pkey,
                            objMovimento.Papel == ePapel.Escolhido ? string.Empty : "Excluído junto com o movimento escolhido (" + Texto_Papel(objMovimento.Papel) + ")",
                            null,
                            lstDetalhes.ToArray());
                    }

                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Exclusao_Movimento_Bancario_Excluir");
                    // All keys go in one comma-separated list so every leg is deleted in a single
                    // call; a key holding a comma would split into wrong keys.
                    objStored.Adicionar_Parametro("@bamo_pkey_in", SqlDbType.VarChar, string.Join(",", Itens.Select(i => i.Pkey)), false);
                    myConexao.Executar_Stored_Procedure(objStored);

                    // Refaz o saldo de cada conta afetada a partir do primeiro dia mexido.
                    foreach (IGrouping<string, Item> objGrupo in Itens.GroupBy(i => i.Conta_Pkey))
                    {
                        clsConta_Bancaria objConta = new clsConta_Bancaria(mySessao, myConexao);
                        objConta.Pkey = objGrupo.Key;
                        // Only the date part is passed, so the recalculation starts at the
                        // beginning of that day even when the movement has a time.
                        objConta.Recalcular_Saldo(objGrupo.Min(i => i.Data_Referencia).Date);
                    }

                    myConexao.Transacao_Commit(false);
                    // Cleared after commit so the catch below never tries to roll back a
                    // transaction that was already committed.
                    bTransacao_Iniciada = false;
                }
                catch
                {
                    // Rollback runs only when Transacao_Begin succeeded; the exception is rethrown
                    // and reaches the outer catch, which returns it.
                    if (bTransacao_Iniciada) myConexao.Transacao_Rollback();
                    throw;
                }

                // Set only after a successful commit; a later call to Excluir on this instance is
                // refused.
                Excluido = true;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private Exception? _Validar()
        {
            // Validation depends on reading the period and the current rows, so it requires an
            // open connection first.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                return new MensagemInformativa_Exception("Não há conexão aberta para excluir o movimento.");

            if (Escolhido == null)
                return new MensagemInformativa_Exception("Não existe movimento carregado para excluir.");

            // Movimento de conta de crédito de cliente ou fornecedor sai pelo lançamento
            // de crédito, que faz o lançamento contrário.
            if (Itens.Any(i => i.Conta_Credito))
                return new MensagemInformativa_Exception("Movimento de conta de crédito de cliente ou fornecedor não é excluído pelo extrato. Use o lançamento de crédito para fazer o lançamento contrário.");

            // Only the first linked item is reported. The message differs because an item that
            // only comes along must be fixed through its own bill.
            Item? objLigado = Itens.FirstOrDefault(i => i.Ligado_Titulo);
            if (objLigado != null)
            {
                if (objLigado.Papel == ePapel.Escolhido)
                    return new MensagemInformativa_Exception("Este movimento foi criado pela baixa de um título. Para excluí-lo, exclua o movimento de baixa no próprio título, que desfaz também o efeito no título.");

                return new MensagemInformativa_Exception(_Maiuscula(_Identificar(objLigado)) + " sairia junto e foi criado pela baixa de um título. Para resolver, exclua primeiro o movimento de baixa no próprio título.");
            }

            // Cada movimento é conferido no período permitido e no bloqueio da própria conta.
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            objPeriodo.ID = "FINANCEIRO";
            objPeriodo.Carregar();

            foreach (Item objMovimento in Itens)
            {
                DateTime dtData_Movimento = objMovimento.Data_Referencia.Date;

                if (!objPeriodo.Eh_Data_Permitida(dtData_Movimento))
                    return new MensagemInformativa_Exception(_Maiuscula(_Identificar(objMovimento)) + " está num dia fora do período financeiro permitido. " + _Texto_Periodo(objPeriodo));

                // The conciliation day itself is blocked too. A missing conciliation date becomes
                // DateTime.MinValue at load time, so no day is blocked by it.
                if (dtData_Movimento <= objMovimento.Data_Conciliacao.Date)
                    return new MensagemInformativa_Exception(string.Format("{0} está num dia bloqueado: a conta está com o movimento bloqueado até {1:dd/MM/yyyy}. Para resolver, peça para alterar o bloqueio da conta.", _Maiuscula(_Identificar(objMovimento)), objMovimento.Data_Conciliacao));
            }

            return null;
        }

        /// <summary>
        /// Chaves dos movimentos que saem, ordenadas, para comparar se o conjunto é o mesmo.
        /// </summary>
        private static string _Chaves(IEnumerable<Item> lstItens)
        {
            // Ordinal-independent ordering is not required here, since both sides of the
            // comparison use the same ordering.
            return string.Join(",", lstItens.Select(i => i.Pkey).OrderBy(s => s));
        }

        private static string _Identificar(Item objItem)
        {
            string sDocumento = string.IsNullOrWhiteSpace(objItem.Documento) ? "sem documento" : "documento " + objItem.Documento;
            string sPapel;
            switch (objItem.Papel)
            {
                case ePapel.Outra_Perna:
                    sPapel = "a outra perna da transferência"; break;
                case ePapel.Estorno:
                    sPapel = "o estorno"; break;
                case ePapel.Outra_Perna_Estorno:
                    sPapel = "a outra perna do estorno"; break;
                default:
                    sPapel = "o movimento"; break;
            }
            // The trailing comma is there because callers append the rest of the sentence after
            // this text.
            return string.Format("{0}, de {1:dd/MM/yyyy} na conta {2} ({3}, {4:N2}),", sPapel, objItem.Data_Referencia, objItem.Conta_Descricao, sDocumento, objItem.Valor);
        }

        public static string Texto_Papel(ePapel Papel)
        {
            switch (Papel)
            {
                case ePapel.Outra_Perna: return "Outra perna da transferência";
                case ePapel.Estorno: return "Estorno do movimento";
                case ePapel.Outra_Perna_Estorno: return "Outra perna do estorno";
                default: return "Movimento escolhido";
            }
        }

        /// <summary>
        /// Primeira letra maiúscula.
        /// </summary>
        private static string _Maiuscula(string sTexto)
        {
            // Returns null or empty text as is, so indexing the first character never fails.
            if (string.IsNullOrEmpty(sTexto)) return sTexto;
            return char.ToUpper(sTexto[0]) + sTexto.Substring(1);
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // When no period is registered, the message tells where to register it instead of
            // showing empty dates.
            if (!objPeriodo.Carregado) return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }
    }
}
