/*
 * Turns marked card-statement lines of the transfer kind into bank transfers, each from one chosen
 * origin account to that line's own destination account. Carregar loads and screens the marked
 * lines, builds Itens and restores the user's last origin account and history for the first line's
 * layout. Definir_Cabecalho lets the screen change that header, and every change rewrites the
 * history text of lines not edited by hand. Gravar does not check the header or the lines itself;
 * Validar does that. Gravar writes line by line, stamps each source line with the new transfer
 * key, then saves the chosen options and a log event in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using BriveVan.Negocios.Financeiro.Baixa;
using Eventos = BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Integracao.Despesa_Cartao
{
    /// <summary>
    /// Gera transferência bancária para cada linha marcada.
    ///
    /// Para levar só PARTE do cartão, MARQUE só essas linhas.
    /// </summary>
    public class Despesa_Cartao_Transferencia
    {
        #region Constantes

        // Débitos que sustentam o cartão: só natureza C vira transferência.
        public const string cntNatureza_Carga = "C";

        // Situações em que a linha pode gerar transferência.
        private const string cntSituacao_Pronta = "Pronta";
        /// <summary>
        /// Both situation texts are compared exactly, case included, with the Situacao column; any
        /// other text makes the line unfit.
        /// </summary>
        private const string cntSituacao_Com_Aviso = "Com aviso";

        /// <summary>Quantos erros de validação são detalhados na mensagem.</summary>
        private const int cntMaximo_Citados = 5;

        #endregion

        #region Progresso

        /// <summary>(Texto, atual, total). Pode vir de outra thread: quem assina cuida da UI.</summary>
        public System.Action<string, int, int> Progresso { get; set; }

        #endregion

        #region Propriedades

        /// <summary>Linhas que vão gerar transferência, na ordem da tela.</summary>
        public List<Item> Itens { get; private set; } = new List<Item>();

        /// <summary>Conta de origem: de onde sai o dinheiro do cartão. int.MinValue se ainda não foi escolhida.</summary>
        public int Conta_Origem_ID { get; private set; } = int.MinValue;
        /// <summary>
        /// Trimmed number of the origin account, used as text in the history template and in the
        /// log event.
        /// </summary>
        public string Conta_Origem { get; private set; } = string.Empty;

        /// <summary>Histórico dos lançamentos no extrato.</summary>
        public string Historico_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Description of the chosen history, used as the template that Aplicar_Historico resolves
        /// for each line.
        /// </summary>
        public string Historico_Modelo { get; private set; } = string.Empty;

        /// <summary>
        /// Count of transfers written by the last Gravar call; reset to zero at its start.
        /// </summary>
        public int Geradas { get; private set; }
        /// <summary>
        /// Replaced by a new list on each Gravar, so it only holds that run's messages, one per
        /// failed line plus one if the log could not be written.
        /// </summary>
        public List<string> Falhas { get; private set; } = new List<string>();

        /// <summary>
        /// Sum of the already positive line values, so it is the amount leaving the origin account.
        /// </summary>
        public decimal Total => Itens.Sum(x => x.Valor);

        #endregion

        #region Entrada

        /// <summary>
        /// Carrega as linhas para a grade de prévia.
        ///
        /// Só gera transferência linha de natureza Carga em situação apta.
        /// </summary>
        public Exception Carregar(List<int> listLinhas)
        {
            // An empty selection is rejected before opening a connection, and Itens keeps whatever
            // the previous load left.
            if (listLinhas == null || listLinhas.Count == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Marque as linhas de transferência que vão gerar transferência.");
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure objSP = new("sp_Negocios_Despesa_Cartao_Transferencia_Carregar");

                objSP.Adicionar_Parametro("@ids", SqlDbType.VarChar, string.Join(",", listLinhas), false);

                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The procedure gets the marked ids as one comma-joined text, for example
                // 12,15,40, and returns one row per line it finds.
                List<DataRow> rows = objSP.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToList();

                // Any returned row whose Natureza is not "C" rejects the whole load, so expenses
                // and transfers can't be mixed in one batch.
                int iFora_Da_Natureza = rows.Count(r => r["Natureza"].ToString() != cntNatureza_Carga);

                if (iFora_Da_Natureza > 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        $"{iFora_Da_Natureza} das {listLinhas.Count} linhas marcadas não são transferências. " +
                        "Desmarque-as para gerar as transferências, e use Gerar Títulos para as despesas.");
                }

                // Counted against the ids sent, not the rows returned, so ids the procedure did
                // not return also count as unfit. Example: 10 marked, 8 rows back, all "Pronta",
                // gives 2. This also means Itens is never empty past this point.
                int iFora_Da_Situacao =
                    listLinhas.Count - rows.Count(r => r["Situacao"].ToString() == cntSituacao_Pronta || r["Situacao"].ToString() == cntSituacao_Com_Aviso);

                if (iFora_Da_Situacao > 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        $"{iFora_Da_Situacao} das {listLinhas.Count} linhas marcadas não estão aptas a gerar transferência." +
                        " Observe a coluna Situação: só as linhas em verde geram. Informe a conta corrente ou desmarque as demais.");
                }

                // Itens is only replaced once every check has passed; a rejected load leaves the
                // previous list on screen.
                Itens = rows.Select(_Montar_Item).ToList();

                // Runs on the same open connection. If no saved option exists, the header and the
                // history texts of the new lines are left as they were.
                _Carregar_Ultima_Opcao(objConexao);

                return null; // Void.
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }
        }

        private static Item _Montar_Item(DataRow dr)
        {
            // The document text comes from the layout's reader name: layout 90 gives "VEXPENSES",
            // any other layout "DESPESA DE CARTÃO", cut to 20 characters if longer.
            string sDocumento = Leitor_Despesa_Cartao.Pegar(Convert.ToInt32(dr["Layout_ID"])).Nome_Fonte.ToUpperInvariant();

            // Documento tem no máximo 20 caracteres.
            if (sDocumento.Length > 20)
            {
                sDocumento = sDocumento.Substring(0, 20);
            }

            return new Item
            {
                Linha_ID = Convert.ToInt32(dr["idca_id"]),
                Layout_ID = Convert.ToInt32(dr["Layout_ID"]),
                Data = Convert.ToDateTime(dr["Data"]).Date,

                // Débito vem com sinal negativo; a transferência vai com o valor positivo.
                Valor = Math.Abs(Convert.ToDecimal(dr["Valor"])),

                Usuario = dr["Usuario"].ToString(),
                Conta_Destino_ID = Convert.ToInt32(dr["Conta_ID"]),
                Conta_Destino = dr["Conta_Corrente"].ToString().Trim(),
                Documento = sDocumento,
            };
        }

        /// <summary>
        /// Conta e histórico da última geração do usuário nesse layout.
        /// </summary>
        private void _Carregar_Ultima_Opcao(ConexaoSqlClient objConexao)
        {
            // The saved option is per user and layout, but only the first line's layout is looked
            // up, even if the selection spans several layouts.
            Stored_Procedure objSP = new("sp_Negocios_Despesa_Cartao_Transferencia_Opcao_Pegar");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
            objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, Itens[0].Layout_ID);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // With no saved row, the method stops without touching the header.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

            // A null column becomes int.MinValue or an empty text, which _Definir_Cabecalho treats
            // as not chosen.
            int iConta = dr["Conta_ID"] == DBNull.Value ? int.MinValue : Convert.ToInt32(dr["Conta_ID"]);
            string sHistorico = dr["Historico_ID"] == DBNull.Value ? string.Empty : dr["Historico_ID"].ToString().Trim();

            _Definir_Cabecalho(objConexao, iConta, sHistorico);
        }

        #endregion

        #region Cabeçalho

        /// <summary>
        /// Conta de origem e histórico, resolvidos pelos cadastros.
        /// int.MinValue na conta se o operador ainda não escolheu.
        /// </summary>
        public Exception Definir_Cabecalho(int iConta_Origem_ID, string sHistorico_ID)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                // Opens its own connection so the screen can change the header at any time after
                // Carregar.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                _Definir_Cabecalho(objConexao, iConta_Origem_ID, sHistorico_ID);

                return null; // Void.
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }
        }

        private void _Definir_Cabecalho(ConexaoSqlClient objConexao, int iConta_Origem_ID, string sHistorico_ID)
        {
            // Both header values are cleared first, so an id that is negative or fails to load
            // leaves the account unset, and Validar then asks for it.
            Conta_Origem_ID = int.MinValue;
            Conta_Origem = string.Empty;

            // int.MinValue and any other negative id mean no account, so no lookup is made.
            if (iConta_Origem_ID >= 0)
            {
                clsConta_Bancaria objConta = new(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    ID = iConta_Origem_ID,
                };

                if (objConta.Carregar())
                {
                    Conta_Origem_ID = objConta.ID;
                    Conta_Origem = objConta.Numero.Trim();
                }
            }

            // Same rule as the account: a blank id or one that fails to load leaves the history
            // cleared.
            Historico_ID = string.Empty;
            Historico_Modelo = string.Empty;

            if (!string.IsNullOrWhiteSpace(sHistorico_ID))
            {
                clsHistorico_Bancario objHistorico = new(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    ID = sHistorico_ID.Trim(),
                };

                if (objHistorico.Carregar())
                {
                    Historico_ID = objHistorico.ID;
                    Historico_Modelo = objHistorico.Descricao.Trim();
                }
            }

            // Runs even when both lookups fail, so lines not edited by hand get the template
            // resolved with empty values.
            Aplicar_Historico();
        }

        /// <summary>
        /// Reaplica o histórico em toda linha que o operador não editou. Chamado ao trocar
        /// o histórico ou a origem.
        /// </summary>
        public void Aplicar_Historico()
        {
            // Lines flagged as edited keep the operator's text; only the others follow the current
            // origin and template.
            foreach (Item objItem in Itens.Where(x => !x.Historico_Editado))
            {
                // The document, bank, branch and account arguments are passed empty, so only the
                // line date, origin number and destination number can be filled into the template.
                string sTexto = Historico_Financeiro.Resolver(
                    Historico_Modelo,
                    string.Empty, // Documento
                    string.Empty, // Banco
                    string.Empty, // Agencia
                    string.Empty, // Conta
                    objItem.Data,
                    Conta_Origem,
                    objItem.Conta_Destino);

                // Cut to 255 characters, for example a 300-character result keeps its first 255.
                objItem.Historico_Texto = sTexto.Length > 255 ? sTexto.Substring(0, 255) : sTexto;
            }
        }

        #endregion

        #region Validar / Gravar

        /// <summary>
        /// Monta a Transferencia de uma linha. Serve para os dois: validar e gravar.
        /// </summary>
        private Transferencia _Preparar(ConexaoSqlClient objConexao, Item objItem)
        {
            // Built the same way for Validar and Gravar, so both see the same origin, history and
            // trimmed line texts.
            return new Transferencia(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
                Origem_ID = Conta_Origem_ID,
                Destino_ID = objItem.Conta_Destino_ID,
                Data_Movimento = objItem.Data,
                Documento = objItem.Documento,
                Valor = objItem.Valor,
                Historico_Bancario_ID = Historico_ID,
                Historico_Texto = objItem.Historico_Texto,
            };
        }

        /// <summary>
        /// Confere toda a seleção antes de gravar a primeira transferência, para que uma
        /// falha no meio não deixe as anteriores já gravadas.
        /// </summary>
        public Exception Validar()
        {
            // The header checks run before any connection is opened; an empty list, missing origin
            // or missing history stops here.
            if (Itens.Count == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há linha para gerar transferência.");
            }

            if (Conta_Origem_ID < 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha a conta de origem, de onde sai o dinheiro.");
            }

            if (string.IsNullOrWhiteSpace(Historico_ID))
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha o histórico.");
            }

            // Trimming is written back into the items, so Gravar later sends the same trimmed
            // values that were validated.
            foreach (Item objItem in Itens)
            {
                objItem.Documento = (objItem.Documento ?? string.Empty).Trim();
                objItem.Historico_Texto = (objItem.Historico_Texto ?? string.Empty).Trim();
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                List<string> listErros = new();
                int iAtual = 0;

                foreach (Item objItem in Itens)
                {
                    iAtual++;

                    // The current count is 1-based, so the last call reports total of total.
                    Progresso?.Invoke($"Conferindo linha {iAtual} de {Itens.Count}", iAtual, Itens.Count);

                    // Each line is checked on its own; one failure does not stop the loop, so all
                    // problems are gathered in one pass.
                    Exception? erro = _Preparar(objConexao, objItem).Validar();

                    if (erro != null)
                    {
                        listErros.Add($"{objItem.Data:dd/MM/yyyy} {objItem.Usuario} ({objItem.Valor:N2}): {erro.Message}");
                    }
                }

                if (listErros.Count == 0)
                {
                    return null; // Void.
                }

                // At most five lines are detailed. Example: 8 errors show the first 5 and then "E
                // mais 3 linha(s)."
                string sMais = listErros.Count > cntMaximo_Citados
                    ? $"{Environment.NewLine}E mais {listErros.Count - cntMaximo_Citados} linha(s)."
                    : string.Empty;

                return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    $"Nada foi gravado. {listErros.Count} linha(s) não podem gerar transferência:{Environment.NewLine}" +
                    string.Join(Environment.NewLine, listErros.Take(cntMaximo_Citados)) + sMais);
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Grava uma transferência por linha e registra o fechamento no log.
        ///
        /// Uma por uma. Não é "tudo ou nada" de propósito: se alguma falhar no meio,
        /// "Falhas" diz quais.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            // Counters are reset before the connection opens, so even an early failure leaves no
            // figures from an earlier run.
            Geradas = 0;
            Falhas = new List<string>();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                List<int> listGeradas = new();
                int iAtual = 0;

                foreach (Item objItem in Itens)
                {
                    iAtual++;

                    Progresso?.Invoke($"Gerando transferência {iAtual} de {Itens.Count}", iAtual, Itens.Count);

                    Transferencia objTransferencia = _Preparar(objConexao, objItem);

                    // Copied to a local so the callback below keeps this line's id.
                    int iLinha = objItem.Linha_ID;

                    // Marca a linha com a chave da transferência gravada, na mesma conexão.
                    objTransferencia.Apos_Gravar = gChave => _Marcar_Linha(objConexao, iLinha, gChave);

                    // The callback runs with the new key after the transfer is written, on this
                    // same connection, so the source line is marked as already used.
                    Exception? erro = objTransferencia.Gravar();

                    // A failed line is recorded and skipped; lines already written stay written,
                    // and the next line is still attempted.
                    if (erro != null)
                    {
                        Falhas.Add($"{objItem.Data:dd/MM/yyyy} {objItem.Usuario} ({objItem.Valor:N2}): {erro.Message}");
                        continue;
                    }

                    Geradas++;
                    listGeradas.Add(iLinha);
                }

                // Options and log are only written when at least one transfer exists; with zero
                // written, nothing is recorded.
                if (Geradas > 0)
                {
                    Exception? erro = _Gravar_Fechamento(objConexao, listGeradas, sFonte);

                    // A log failure does not undo the transfers; it only adds a message to Falhas,
                    // and Gravar still returns null.
                    if (erro != null)
                    {
                        Falhas.Add("As transferências foram geradas, mas o registro no log não foi gravado: " + erro.Message);
                    }
                }

                return null; // Void.
            }
            catch (Exception erro)
            {
                // An error outside the per-line handling, such as opening the connection, ends the
                // loop; transfers written before it remain.
                return erro;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Grava a chave da transferência na linha que a gerou.
        /// </summary>
        private static void _Marcar_Linha(ConexaoSqlClient objConexao, int iLinha, Guid gChave)
        {
            // Called from the transfer's after-write callback; an exception here goes to whatever
            // handles that callback's failure.
            Stored_Procedure objSP = new("sp_Negocios_Despesa_Cartao_Transferencia_Marcar");

            objSP.Adicionar_Parametro("@idca_id", SqlDbType.Int, iLinha);
            objSP.Adicionar_Parametro("@chave", SqlDbType.UniqueIdentifier, gChave);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Grava a conta de origem e o histórico escolhidos, e um evento do log com o total.
        /// Em transação, para não gravar o log sem as escolhas nem a escolha sem o log.
        /// </summary>
        private Exception _Gravar_Fechamento(ConexaoSqlClient objConexao, List<int> listLinhas, string sFonte)
        {
            // Tracks whether a transaction is open, so the catch only rolls back one that was
            // actually begun.
            bool bTransacao = false;

            try
            {
                objConexao.Transacao_Begin();

                bTransacao = true;

                // Uma linha por layout: a opção é por usuário/layout.
                foreach (int iLayout in Itens.Select(x => x.Layout_ID).Distinct())
                {
                    // One saved option per distinct layout among the loaded lines, each with the
                    // same account and history, so the next load of any of them restores this
                    // choice.
                    Stored_Procedure objSP = new("sp_Negocios_Despesa_Cartao_Transferencia_Opcao_Gravar");

                    objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID);
                    objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iLayout);
                    objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, Conta_Origem_ID);
                    objSP.Adicionar_Parametro("@hifn_fkey", SqlDbType.Char, Historico_ID);

                    objConexao.Executar_Stored_Procedure(objSP);
                }

                // The log text carries counts and ids, for example "3 transferência(s) gerada(s) a
                // partir de <conta>, 1 falha(s)", plus how many texts were edited and the list of
                // written line ids.
                clsCALTARIX_Evento_Params_Full objParams = new()
                {
                    Fonte = sFonte,
                    Documento = $"{Geradas} transferência(s)",
                    Info_Chave = Conta_Origem,
                    Info_Observacoes = $"{Geradas} transferência(s) gerada(s) a partir de {Conta_Origem}, {Falhas.Count} falha(s). Histórico: {Historico_ID}, " +
                                       $"{Itens.Count(x => x.Historico_Editado)} editado(s) na prévia. Linhas: {string.Join(",", listLinhas)}",
                };

                clsCALTARIX_Evento.Registrar_Evento(
                    GlobalUtil.Sessao.Sessao_Atual,
                    objConexao,
                    Eventos.eEventos.Financeiro_Despesa_Cartao_Transferencias_Geradas,
                    objParams);

                // Options and event are committed together; if either one throws first, both are
                // rolled back.
                objConexao.Transacao_Commit(false);

                bTransacao = false;

                return null; // Void.
            }
            catch (Exception erro)
            {
                // The rollback is skipped if the connection is no longer open.
                if (bTransacao && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Transacao_Rollback();
                }

                return erro;
            }
        }

        #endregion

        #region Item

        /// <summary>
        /// One previewed line. Valor is always positive, taken from the absolute value of the
        /// statement amount, and Linha_ID is the source line that gets marked after writing.
        /// </summary>
        public class Item
        {
            public int Linha_ID { get; set; }
            public int Layout_ID { get; set; }
            public string Usuario { get; set; } = string.Empty;
            public DateTime Data { get; set; }
            public decimal Valor { get; set; }

            public int Conta_Destino_ID { get; set; }
            public string Conta_Destino { get; set; } = string.Empty;

            /// <summary>Vai em Documento do lançamento.</summary>
            public string Documento { get; set; } = string.Empty;

            public string Historico_Texto { get; set; } = string.Empty;
            /// <summary>
            /// Set outside this class when the operator edits the text; while true,
            /// Aplicar_Historico leaves Historico_Texto alone.
            /// </summary>
            public bool Historico_Editado { get; set; }
        }

        #endregion
    }
}
