using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Producao.OP
{
    /// <summary>
    /// Gerador de ordens de produção em cascata: abre todas as OPs filhas de uma OP acabada.
    /// Para cada componente fabricado da ficha técnica, calcula o que precisa fabricar (o
    /// necessário menos o que já cobre), cria a OP filha e se chama de novo para a próxima
    /// camada, até a matéria-prima.
    ///
    /// O cálculo e a execução são separados: Calcular_Plano só lê o banco e devolve o plano,
    /// para a tela apresentar e o usuário decidir; Executar_Plano grava as OPs numa transação
    /// só, e desfaz tudo se uma falhar.
    /// </summary>
    public static class Ordem_Producao_Cascata
    {
        #region Cálculo

        /// <summary>
        /// Calcula o plano de cascata da ordem de produção informada, sem gravar nada.
        /// </summary>
        /// <param name="iPror_ID">ID da ordem de produção raiz.</param>
        /// <param name="Opcoes">Opções de geração; quando for nulo, usa os valores padrão.</param>
        /// <param name="Plano">Recebe o plano calculado.</param>
        /// <param name="objConexao">Conexão com o banco de dados. Quando for nula, uma nova conexão é criada e aberta.</param>
        /// <returns>Exceção, caso uma tenha ocorrido; caso contrário, null.</returns>
        public static System.Exception Calcular_Plano(int iPror_ID, Ordem_Producao_Cascata_Opcoes Opcoes,
            out Ordem_Producao_Cascata_Plano Plano, ConexaoSqlClient objConexao = null)
        {
            Plano = null;

            var myFechar_Conexao = false;

            try
            {
                #region Abre a conexao com o banco de dados.

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    myFechar_Conexao = true;
                }

                #endregion

                if (Opcoes == null)
                {
                    Opcoes = new Ordem_Producao_Cascata_Opcoes();
                }

                var objPlano = new Ordem_Producao_Cascata_Plano();

                objPlano.Opcoes = Opcoes;
                objPlano.Data_Calculo = objConexao.Pegar_Data_Servidor();

                #region Carrega a OP de origem.

                var objSP_Origem = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cascata_Carregar_OP");

                objSP_Origem.Adicionar_Parametro("@pror_id", SqlDbType.Int, iPror_ID);

                objConexao.Carregar_Stored_Procedure(objSP_Origem, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                if (objSP_Origem.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception(string.Format("A ordem de produção de ID {0} não foi encontrada. Atualize a lista e tente de novo.", iPror_ID));
                }

                _Carregar_Origem(objPlano.Origem, objSP_Origem.Retorno_DataSet.Tables[0].Rows[0]);

                #endregion

                objSP_Origem.Retorno_DataSet.Dispose();

                // A negative quantity means disassembly. The plan comes back with a restriction,
                // not an error, and Executar_Plano refuses any plan with a restriction.
                if (objPlano.Origem.Quantidade < 0)
                {
                    objPlano.Restricao = "A OP " + objPlano.Origem.Numero + " é de desmontagem e não gera ordens em cascata.";

                    Plano = objPlano;

                    return null;
                }

                if (!objPlano.Origem.Movimenta_Estoque)
                {
                    objPlano.Restricao = "O tipo de movimento de saída da OP " + objPlano.Origem.Numero + " (" + objPlano.Origem.Tipo_Movimento_Saida + ") não movimenta estoque, então a OP não gera ordens em cascata. Para gerar, troque o tipo de movimento de saída da OP por um que movimente estoque.";

                    Plano = objPlano;

                    return null;
                }

                // Only a warning; the plan still starts from the required quantities.
                if (objPlano.Origem.Quantidade_Pendente <= 0)
                {
                    objPlano.Avisos.Add("A OP " + objPlano.Origem.Numero + " não tem saldo pendente de produção. O plano parte da quantidade total da OP " + string.Format("({0:N4} {1}), como o comando antigo.", objPlano.Origem.Quantidade, objPlano.Origem.Produto_Unidade));
                }

                #region Carrega a estrutura de componentes, a ficha tecnica inteira e os saldos.

                var objSP_Estrutura = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cascata_Carregar_Estrutura");

                objSP_Estrutura.Adicionar_Parametro("@pror_id", SqlDbType.Int, iPror_ID);

                objConexao.Carregar_Stored_Procedure(objSP_Estrutura, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                var objDataSet = objSP_Estrutura.Retorno_DataSet;

                var objContexto = new Ordem_Producao_Cascata.Contexto();
                objContexto.Plano = objPlano;
                objContexto.Saldo_Faltante = (Opcoes.Quantidade == Ordem_Producao_Cascata_Opcoes.eQuantidade.Saldo_Faltante);

                var objComponentes = _Carregar_Dados(objContexto, objDataSet);

                objDataSet.Dispose();

                #endregion

                #region Define de onde vem o N das OPs novas de cada nivel da raiz.

                var myClassificacao_Raiz = objPlano.Origem.Classificacao;

                var objOrdem_Producao = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, objConexao);

                int iOrdem_Raiz;

                if (string.IsNullOrWhiteSpace(myClassificacao_Raiz))
                {
                    myClassificacao_Raiz = objOrdem_Producao.Pegar_Classificacao(objPlano.Origem.Numero, string.Empty, out iOrdem_Raiz);
                }

                // This second call's out value is the one kept as the origin's first order.
                var myClassificacao_Pai_Raiz = objOrdem_Producao.Pegar_Classificacao(objPlano.Origem.Numero, myClassificacao_Raiz, out iOrdem_Raiz);

                // The origin's new children continue from the last N of the classification
                // returned here. Example: "1.2.4" gives 4, and text with no dot gives 1.
                objContexto.Proximo_N[0] = _Pegar_Ultimo_N(myClassificacao_Pai_Raiz);
                objContexto.Proxima_Ordem[0] = iOrdem_Raiz;

                objPlano.Classificacao_Pai_Origem = myClassificacao_Raiz;
                objPlano.Primeiro_N_Origem = objContexto.Proximo_N[0];
                objPlano.Primeira_Ordem_Origem = iOrdem_Raiz;

                #endregion

                foreach (var Componente in objComponentes)
                {
                    // A component whose product row did not load is left out of the plan.
                    var objProduto = default(Ordem_Producao_Cascata.Produto);

                    if (!objContexto.Produtos.TryGetValue(Componente.Produto_Pkey, out objProduto))
                    {
                        continue;
                    }

                    // Components per unit of the origin. Quantity is never negative here and zero
                    // is guarded. Example: 20 required for an origin of 10 gives 2.
                    var myFator = (objPlano.Origem.Quantidade != 0 ? Componente.Requisitado / objPlano.Origem.Quantidade : 0);

                    // Top level: OP layer 1, depth 1, no parent line, OP parent 0. The path starts
                    // with the origin's product so a component that leads back to it is marked as
                    // a cycle.
                    _Processar(objContexto, objProduto, null, Componente.Requisitado, myFator, 1, 1, 0, 0, objPlano.Origem.Previsao, myClassificacao_Raiz, objPlano.Origem.Numero, objPlano.Origem.Pkey, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { objPlano.Origem.Produto_Pkey });
                }

                #region Avisos basicos sobre o plano.

                if (objPlano.Linhas.Count == 0)
                {
                    objPlano.Avisos.Add("A OP " + objPlano.Origem.Numero + " não tem componente fabricado. Não há ordem a abrir.");
                }
                else if (!objPlano.Linhas.Any(l => l.Gera_OP))
                {
                    objPlano.Avisos.Add("Nenhum componente precisa de OP nova. O motivo de cada um está na coluna Situação da lista abaixo.");
                }

                // Compared with the server date read at the start of the calculation, counting
                // only lines that open an OP.
                var iAntes_Hoje = objPlano.Linhas.Count(l => (l.Gera_OP) && (l.Previsao.HasValue) && (l.Previsao.Value.Date < objPlano.Data_Calculo.Date));

                if (iAntes_Hoje > 0)
                {
                    objPlano.Avisos.Add(string.Format("{0} ordem(ns) do plano ficariam com previsão anterior a hoje, pelo recuo do lead time. ", iAntes_Hoje) + "Para resolver, ajuste a previsão da OP de origem ou escolha previsão igual à da pai.");
                }

                #endregion

                Plano = objPlano;

                return null;
            }
            finally
            {
                // Only a connection opened here is closed; one passed by the caller is left open.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (myFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion

        #region Execução

        /// <summary>
        /// Executa o plano calculado, gravando as ordens de produção filhas marcadas.
        /// </summary>
        /// <param name="Plano">Plano calculado por Calcular_Plano.</param>
        /// <param name="OPs_Geradas">Recebe uma linha para cada ordem de produção gravada.</param>
        /// <param name="objConexao">Conexão com o banco de dados. Quando for nula, uma nova conexão é criada e aberta.</param>
        /// <returns>Exceção de aviso, caso o plano não possa ser executado; caso contrário, null.</returns>
        /// <exception cref="Exception">Erro inesperado. Tudo que foi gravado nesta execução é desfeito.</exception>
        public static System.Exception Executar_Plano(Ordem_Producao_Cascata_Plano Plano,
            out List<Ordem_Producao_Cascata_OP_Gerada> OPs_Geradas, ConexaoSqlClient objConexao = null)
        {
            // Never null, even on the early returns.
            OPs_Geradas = new List<Ordem_Producao_Cascata_OP_Gerada>();

            if (Plano == null)
            {
                return new MensagemInformativa_Exception("Calcule o plano antes de gerar as ordens.");
            }

            if (!string.IsNullOrWhiteSpace(Plano.Restricao))
            {
                return new MensagemInformativa_Exception(Plano.Restricao);
            }

            var objMarcadas = Plano.Linhas_Marcadas;

            if (objMarcadas.Count == 0)
            {
                return new MensagemInformativa_Exception("Marque ao menos uma ordem para gerar.");
            }

            #region Confere o que foi marcado antes de gravar qualquer coisa.

            // Checked before any transaction: a line that opens nothing, or a child whose parent
            // OP will not be written, would have nothing to attach to.
            foreach (var Linha in objMarcadas)
            {
                if (!Linha.Gera_OP)
                {
                    return new MensagemInformativa_Exception("O componente " + Linha.Produto_Codigo + " não abre OP (" + Linha.Situacao_Descricao + ") e não pode ficar marcado. Revise a lista e gere de novo.");
                }

                if (Linha.Linha_OP_Pai_ID != 0)
                {
                    var objPai = Plano.Pegar_Linha(Linha.Linha_OP_Pai_ID);

                    if (objPai == null || !objPai.Marcada)
                    {
                        return new MensagemInformativa_Exception("O componente " + Linha.Produto_Codigo + " está marcado sem a OP pai dele. Revise a lista e gere de novo.");
                    }
                }
            }

            #endregion

            var myFechar_Conexao = false;
            var myTransacao_Aberta = false;
            var myNivel_Transacao = 0;

            try
            {
                #region Abre a conexao com o banco de dados.

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    myFechar_Conexao = true;
                }

                #endregion

                // Reads the transaction count before our Begin, so a rollback can stop at the
                // caller's level instead of undoing the caller's own open transactions.
                myNivel_Transacao = objConexao.Contador_Transacoes;

                objConexao.Transacao_Begin();

                myTransacao_Aberta = true;

                #region Recalcula dentro da mesma transacao e confere que nada mudou desde o calculo.

                System.Exception objException;

                var objPlano_Agora = default(Ordem_Producao_Cascata_Plano);

                // Recalculates on the same connection, inside the transaction just opened.
                // Calcular_Plano does not close a connection it did not open, so the transaction
                // stays alive for the writes below.
                objException = Calcular_Plano(Plano.Origem.ID, Plano.Opcoes, out objPlano_Agora, objConexao);

                if (objException != null)
                {
                    throw objException;
                }

                // The signature covers the restriction and, for each line, its ID, OP parent ID,
                // product, situation, needed and to-open quantities and forecast date. It leaves
                // out Marcada, so the user's marks never cause a mismatch. Equal signatures mean
                // line IDs match across both plans, so the marked lines of the old plan can still
                // be written with their parent IDs.
                if (_Assinatura(objPlano_Agora) != _Assinatura(Plano))
                {
                    throw new MensagemInformativa_Exception("O estoque, as ordens de produção ou a ficha técnica mudaram desde que a lista foi calculada, então nada foi gerado. A lista foi calculada de novo. Revise a lista e gere de novo.");
                }

                #endregion

                var objSessao = GlobalUtil.Sessao.Sessao_Atual;

                var objOrigem = new clsOrdem_Producao(objSessao, objConexao);

                objOrigem.ID = Plano.Origem.ID;

                if (!objOrigem.Carregar())
                {
                    throw new MensagemInformativa_Exception("A ordem de produção " + Plano.Origem.Numero + " não foi encontrada. Atualize a lista e tente de novo.");
                }

                var myClassificacao_Origem = objOrigem.Classificacao;

                if (string.IsNullOrWhiteSpace(myClassificacao_Origem))
                {
                    int iOrdem;
                    myClassificacao_Origem = objOrigem.Pegar_Classificacao(objOrigem.Numero, string.Empty, out iOrdem);
                }

                // One server timestamp is used as the issue date of every OP in this run.
                var myData_Servidor = objConexao.Pegar_Data_Servidor();
                var myOrigem_Metodo = (typeof(Ordem_Producao_Cascata).FullName + ".Executar_Plano()");
                var objOP_Gerada = new Dictionary<int, clsOrdem_Producao>();

                foreach (var Linha in objMarcadas)
                {
                    // The lookup needs the parent's line to have been written earlier in this
                    // loop. _Processar adds a parent line to Plano.Linhas before descending into
                    // its children. The check above only proves the parent is marked; if it came
                    // later, the lookup throws and the generic catch undoes everything.
                    var objOP_Pai = (Linha.Linha_OP_Pai_ID == 0 ? objOrigem : objOP_Gerada[Linha.Linha_OP_Pai_ID]);

                    var myClassificacao_Pai = (Linha.Linha_OP_Pai_ID == 0 ? myClassificacao_Origem : objOP_Pai.Classificacao);

                    var objProduto = new clsProduto(objSessao, objConexao);

                    objProduto.Pkey = Linha.Produto_Pkey;

                    if (!objProduto.Carregar())
                    {
                        throw new MensagemInformativa_Exception("O produto " + Linha.Produto_Codigo + " não foi encontrado. Revise a lista e gere de novo.");
                    }

                    var objOP = new clsOrdem_Producao(objSessao, objConexao);

                    objOP.Produto = objProduto;
                    objOP.Quantidade = Linha.Abrir;
                    objOP.Data_Emissao = myData_Servidor;
                    // Falls back to the origin's final date if the line has no forecast.
                    objOP.Data_Final = (Linha.Previsao.HasValue ? Linha.Previsao.GetValueOrDefault() : objOrigem.Data_Final);
                    objOP.Descricao_Tecnica = objProduto.Descricao_Tecnica_PT;
                    objOP.Observacoes = (objProduto.Observacoes_OP ?? string.Empty).Trim();
                    objOP.Tipo_Movimento_Entrada = objOrigem.Tipo_Movimento_Entrada;
                    objOP.Tipo_Movimento_Saida = objOrigem.Tipo_Movimento_Saida;
                    objOP.Almoxarifado_MP = objOrigem.Almoxarifado_MP;
                    objOP.Almoxarifado_WIP = objOrigem.Almoxarifado_WIP;
                    objOP.Almoxarifado_PA = objOrigem.Almoxarifado_PA;
                    objOP.Tipo_Ordem_Producao = objOrigem.Tipo_Ordem_Producao;
                    objOP.Status_Ordem_Producao = objOrigem.Status_Ordem_Producao;
                    objOP.Projeto = objOrigem.Projeto;
                    objOP.Ignorar_Quarentena = objOrigem.Ignorar_Quarentena;
                    objOP.Requer_Inspecao = false;
                    objOP.Observacoes_Inspecao = string.Empty;
                    objOP.Tipo_Inspecao = string.Empty;
                    objOP.Lead_Time_Previsto = 0;
                    objOP.Norma_Atendida = string.Empty;
                    objOP.Numero_Desenho = string.Empty;
                    objOP.Requer_Qualificacao_Tecnica_RQT = false;
                    objOP.Desenho_Aprovado_Cliente = false;
                    objOP.Numero = string.Empty;
                    objOP.Definir_Classificacao_Pai(myClassificacao_Pai);

                    objOP.Salvar(true, false, false, true);

                    var objSP = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cascata_Inserir_Dependencia");

                    objSP.Adicionar_Parametro("@pror_id_filha", SqlDbType.Int, objOP.ID);
                    objSP.Adicionar_Parametro("@pror_id_pai", SqlDbType.Int, objOP_Pai.ID);
                    objSP.Adicionar_Parametro("@podp_qty", SqlDbType.Decimal, Linha.Abrir);

                    objConexao.Executar_Stored_Procedure(objSP);

                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Gerada_Cascata, myOrigem_Metodo, objOP.Numero.Trim(), objOP.ID.ToString(), "OP " + objOP.Numero.Trim() + " (" + objOP.Classificacao + ") gerada em cascata como filha da OP " + objOP_Pai.Numero.Trim() + ", " + string.Format("a partir da OP {0}. Produto {1}, quantidade {2:0.####} {3}, ", objOrigem.Numero.Trim(), Linha.Produto_Codigo, Linha.Abrir, Linha.Produto_Unidade) + string.Format("previsão {0:dd/MM/yyyy}.", objOP.Data_Final), null, new KeyValuePair<string, string>("OP_Pai", objOP_Pai.Numero.Trim()), new KeyValuePair<string, string>("OP_Origem", objOrigem.Numero.Trim()), new KeyValuePair<string, string>("Produto", Linha.Produto_Codigo), new KeyValuePair<string, string>("Quantidade", Linha.Abrir.ToString("0.####")));

                    // Kept by line ID so later children can find this OP as their parent.
                    objOP_Gerada[Linha.Linha_ID] = objOP;

                    OPs_Geradas.Add(new Ordem_Producao_Cascata_OP_Gerada() { Linha_ID = Linha.Linha_ID, Pror_ID = objOP.ID, Numero = objOP.Numero.Trim(), Classificacao = objOP.Classificacao, Produto_Codigo = Linha.Produto_Codigo, Quantidade = Linha.Abrir, Pai_Pror_ID = objOP_Pai.ID, Pai_Numero = objOP_Pai.Numero.Trim() });
                }

                objConexao.Transacao_Commit(false);

                myTransacao_Aberta = false;

                return null;
            }
            catch (MensagemInformativa_Exception objException)
            {
                _Desfazer(objConexao, myTransacao_Aberta, myNivel_Transacao);
                // After a rollback nothing was saved, so the caller must not see the OPs added
                // before the failure.
                OPs_Geradas.Clear();
                return objException;
            }
            catch
            {
                _Desfazer(objConexao, myTransacao_Aberta, myNivel_Transacao);
                OPs_Geradas.Clear();
                throw;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (myFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        #endregion

        #region Rotinas auxiliares

        /// <summary>
        /// Desfaz as transações abertas nesta execução, até o nível em que o banco já estava antes.
        /// Desfazer até zero pode derrubar as transações de quem chamou a rotina.
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados.</param>
        /// <param name="bTransacao">true, caso esta execução tenha aberto transação.</param>
        /// <param name="iNivel_Transacao">Nível de transações do banco antes de abrir a nossa.</param>
        private static void _Desfazer(ConexaoSqlClient objConexao, bool bTransacao, int iNivel_Transacao)
        {
            // Nothing to undo if no transaction was opened or the connection is no longer open.
            if ((!bTransacao) || (objConexao == null) || (objConexao.Estado_Conexao != ConnectionState.Open))
            {
                return;
            }

            // Rolls back one level at a time until the count is back to what it was before this
            // run. For example, a caller at 1 and ours at 2 gives one rollback.
            while (objConexao.Contador_Transacoes > iNivel_Transacao)
            {
                objConexao.Transacao_Rollback();
            }
        }

        /// <summary>
        /// Monta uma assinatura com tudo que o calculo usou, para comparar os dois planos
        /// sem depender de campos criados so para isso.
        /// </summary>
        /// <param name="plano">Plano calculado.</param>
        /// <returns>Assinatura em texto.</returns>
        private static string _Assinatura(Ordem_Producao_Cascata_Plano plano)
        {
            var objTexto = new StringBuilder();
            var objInvariante = System.Globalization.CultureInfo.InvariantCulture;

            // A null restriction appends nothing, leaving only the separator.
            objTexto.Append(plano.Restricao).Append('|');

            foreach (var Linha in plano.Linhas)
            {
                objTexto.Append(Linha.Linha_ID).Append(';');
                objTexto.Append(Linha.Linha_OP_Pai_ID).Append(';');
                objTexto.Append(Linha.Produto_Pkey.Trim()).Append(';');
                objTexto.Append((int)Linha.Situacao).Append(';');
                // Invariant culture and a fixed format make both signatures compare the same
                // whatever the culture; 2.50 is written as "2.5".
                objTexto.Append(Linha.Necessario.ToString("0.########", objInvariante)).Append(';');
                objTexto.Append(Linha.Abrir.ToString("0.########", objInvariante)).Append(';');
                // Only the day is compared, not the time.
                objTexto.Append(Linha.Previsao.HasValue ? Linha.Previsao.Value.ToString("yyyyMMdd") : string.Empty).Append('|');
            }

            return objTexto.ToString();
        }

        /// <summary>
        /// Preenche o cabeçalho da OP de origem a partir da linha retornada pela stored procedure.
        /// </summary>
        /// <param name="origem">Cabeçalho a preencher.</param>
        /// <param name="dr">Linha retornada pela stored procedure.</param>
        private static void _Carregar_Origem(Ordem_Producao_Cascata_Origem origem, DataRow dr)
        {
            origem.ID = Convert.ToInt32(dr["pror_id"]);
            origem.Pkey = dr["pror_pkey"].ToString();
            origem.Numero = dr["pror_docu_numb"].ToString();
            origem.Classificacao = dr["pror_classificacao"].ToString().Trim();
            origem.Produto_Pkey = dr["pror_prod_fkey"].ToString();
            origem.Produto_Codigo = dr["prod_codigo"].ToString();
            origem.Produto_Descricao = dr["prod_desc"].ToString().Trim();
            origem.Produto_Unidade = dr["prod_unit"].ToString().Trim();
            origem.Quantidade = Convert.ToDecimal(dr["pror_qty"]);
            origem.Quantidade_Pendente = Convert.ToDecimal(dr["pror_qtde_pendente"]);
            // A missing forecast falls back to the local date, not the server date.
            origem.Previsao = (dr["pror_prev_date"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(dr["pror_prev_date"]));
            origem.Almoxarifado_MP_Pkey = dr["pror_mp_almx_fkey"].ToString();
            origem.Almoxarifado_MP_Descricao = dr["almx_mp_desc"].ToString().Trim();
            origem.Almoxarifado_WIP_Pkey = dr["pror_wip_almx_fkey"].ToString();
            origem.Almoxarifado_PA_Pkey = dr["pror_pa_almx_fkey"].ToString();
            origem.Tipo_Movimento_Entrada = dr["pror_entrada_moty_fkey"].ToString().Trim();
            origem.Tipo_Movimento_Saida = dr["pror_saida_moty_fkey"].ToString().Trim();
            origem.Movimenta_Estoque = Convert.ToBoolean(dr["moty_movi_esto"]);
            origem.Cascata_Automatica = Convert.ToBoolean(dr["moty_op_cascata"]);
            origem.Tipo_Ordem_Producao = dr["pror_poty_fkey"].ToString().Trim();
            origem.Status_Ordem_Producao = dr["pror_post_fkey"].ToString().Trim();
            origem.Projeto_ID = dr["pror_proj_id"].ToString();
            origem.Ignorar_Quarentena = Convert.ToBoolean(dr["pror_ignorar_quarentena"]);
            origem.Pedido_Venda_Pkey = dr["selo_pkey"].ToString();
            origem.Pedido_Venda_Numero = dr["selo_docu_numb"].ToString();
        }

        /// <summary>
        /// Monta o contexto do calculo a partir do que veio do banco: estrutura da OP de origem,
        /// ficha tecnica inteira, saldos de estoque, producao em andamento e filhas existentes.
        /// </summary>
        /// <param name="ctx">Contexto; os dicionarios dele sao preenchidos nesta rotina.</param>
        /// <param name="ds">DataSet retornado pela stored procedure.</param>
        /// <returns>Componentes da OP de origem, na ordem em que vieram do banco.</returns>
        private static List<Componente_OP> _Carregar_Dados(Contexto ctx, DataSet ds)
        {
            var objComponentes = new List<Componente_OP>();

            var objEmpenho_MP = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

            foreach (DataRow Linha in ds.Tables[0].Rows)
            {
                var myComponente = new Componente_OP();
                myComponente.Produto_Pkey = Linha["prod_pkey"].ToString();
                myComponente.Requisitado = Convert.ToDecimal(Linha["poit_qty_requisitado"]);
                myComponente.Empenho_MP = Convert.ToDecimal(Linha["empenho_mp"]);
                objComponentes.Add(myComponente);

                // One product can appear in several component rows, so its commitments add up
                // under one key.
                var myEmpenho = default(decimal);
                objEmpenho_MP.TryGetValue(myComponente.Produto_Pkey, out myEmpenho);
                objEmpenho_MP[myComponente.Produto_Pkey] = myEmpenho + myComponente.Empenho_MP;
            }

            foreach (DataRow Linha in ds.Tables[1].Rows)
            {
                var myFicha = Linha["prmi_prmo_fkey"].ToString();
                var objItens = default(List<Ordem_Producao_Cascata.Item_Ficha>);

                if (!ctx.Fichas.TryGetValue(myFicha, out objItens))
                {
                    objItens = new List<Ordem_Producao_Cascata.Item_Ficha>();
                    ctx.Fichas[myFicha] = objItens;
                }

                objItens.Add(new Ordem_Producao_Cascata.Item_Ficha() { Produto_Pkey = Linha["prmi_prod_fkey"].ToString(), Quantidade = Convert.ToDecimal(Linha["prmi_qty"]), Ficha_Offline_Pkey = Linha["prmi_offline_prmo_fkey"].ToString() });
            }

            foreach (DataRow Linha in ds.Tables[2].Rows)
            {
                var objProduto = new Ordem_Producao_Cascata.Produto();
                objProduto.Pkey = Linha["prod_pkey"].ToString();
                objProduto.Codigo = Linha["prod_codigo"].ToString();
                objProduto.Descricao = Linha["prod_desc"].ToString().Trim();
                objProduto.Unidade = Linha["prod_unit"].ToString().Trim();
                objProduto.Lead_Time = Convert.ToDecimal(Linha["prod_lead_time"]);
                objProduto.Ficha_Pkey = Linha["prod_prmo_fkey"].ToString();
                objProduto.Fantasma = Convert.ToBoolean(Linha["prmo_use_child"]);
                objProduto.Fabricado = Convert.ToBoolean(Linha["prod_fabricado"]);
                ctx.Produtos[objProduto.Pkey] = objProduto;

                // Negative stock is clamped to 0 before adding what is already committed to this
                // OP. Example: balance -5 and commitment 3 give 3 available.
                if (ctx.Saldo_Faltante)
                {
                    var dSaldo = Math.Max(0, Convert.ToDecimal(Linha["saldo_mp"]));
                    var myEmpenho = default(decimal);
                    objEmpenho_MP.TryGetValue(objProduto.Pkey, out myEmpenho);
                    ctx.Saldo_Disponivel[objProduto.Pkey] = dSaldo + myEmpenho;
                }
            }

            #region Producao nao entregue, em OPs que nao sao filhas da OP de origem.

            var objFilhas_Da_Origem = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Table 4 (children of the origin) is read only with this option. Otherwise those
            // children's pending production is not excluded below and counts as production in
            // other OPs.
            if (ctx.Plano.Opcoes.Descontar_Filhas_Existentes)
            {
                foreach (DataRow Linha in ds.Tables[4].Rows)
                {
                    var objFilha = new Ordem_Producao_Cascata.Filha_Existente();
                    objFilha.Pror_Pkey = Linha["pror_pkey"].ToString();
                    objFilha.Numero = Linha["pror_docu_numb"].ToString();
                    objFilha.Produto_Pkey = Linha["prod_pkey"].ToString();
                    objFilha.Quantidade = Convert.ToDecimal(Linha["podp_qty"]);

                    objFilhas_Da_Origem.Add(objFilha.Pror_Pkey);

                    var myQuantidade = default(decimal);
                    ctx.Saldo_Filhas.TryGetValue(objFilha.Produto_Pkey, out myQuantidade);
                    ctx.Saldo_Filhas[objFilha.Produto_Pkey] = myQuantidade + objFilha.Quantidade;

                    var objNumeros = default(List<string>);

                    if (!ctx.Numeros_Filhas.TryGetValue(objFilha.Produto_Pkey, out objNumeros))
                    {
                        objNumeros = new List<string>();
                        ctx.Numeros_Filhas[objFilha.Produto_Pkey] = objNumeros;
                    }

                    objNumeros.Add(objFilha.Numero);
                }
            }

            // Table 3 is read after table 4 because it skips the rows of the origin's children
            // collected above. This keeps their quantity from being discounted twice.
            if (ctx.Saldo_Faltante)
            {
                foreach (DataRow Linha in ds.Tables[3].Rows)
                {
                    if (objFilhas_Da_Origem.Contains(Linha["pror_pkey"].ToString()))
                    {
                        continue;
                    }

                    var myProduto = Linha["prod_pkey"].ToString();
                    var myEmProducao = default(decimal);
                    ctx.Saldo_Em_Producao.TryGetValue(myProduto, out myEmProducao);
                    ctx.Saldo_Em_Producao[myProduto] = myEmProducao + Convert.ToDecimal(Linha["pror_qtde_pendente"]);
                }
            }

            #endregion

            return objComponentes;
        }

        /// <summary>
        /// Monta uma linha de produto do plano e, quando o produto é fabricado com ficha técnica,
        /// continua a explosão na ficha dele (recursivo). O que já existe em estoque, em
        /// produção ou em filha da OP cobre parte do necessário antes de abrir ordem.
        /// </summary>
        /// <param name="ctx">Contexto do calculo.</param>
        /// <param name="prod">Produto do componente.</param>
        /// <param name="sFicha_Offline">Ficha tecnica offline do componente, ou nulo quando ele não tem.</param>
        /// <param name="dNecessario">Quantidade necessária para o componente, nesta OP de origem.</param>
        /// <param name="dEstrutura">Quantidade do componente na ficha tecnica pai, por uma unidade do pai.</param>
        /// <param name="iNivel">Nível da camada da OP pai, partindo de 1 na OP de origem.</param>
        /// <param name="iProfundidade">Profundidade da linha na estrutura, partindo de 1.</param>
        /// <param name="iLinha_Pai_ID">ID da linha do componente pai, ou 0 nas linhas de primeiro nível.</param>
        /// <param name="iLinha_OP_Pai_ID">ID da linha da OP que vai pai da OP nova desta linha.</param>
        /// <param name="dtPrevisao_Pai">Previsão da OP que vai pai da OP nova desta linha.</param>
        /// <param name="sClassificacao_Pai">Classificação da OP que vai pai da OP nova desta linha.</param>
        /// <param name="sPai_Descricao">Descrição da OP que vai pai da OP nova desta linha.</param>
        /// <param name="sPai_Pror_Pkey">PKey da OP que vai pai da OP nova desta linha; vazio na raiz.</param>
        /// <param name="hsCaminho">Produtos das fichas de cima desta linha, para achar ciclo.</param>
        private static void _Processar(Contexto ctx, Ordem_Producao_Cascata.Produto prod, string sFicha_Offline, decimal dNecessario, decimal dEstrutura, int iNivel, int iProfundidade, int iLinha_Pai_ID, int iLinha_OP_Pai_ID, DateTime dtPrevisao_Pai, string sClassificacao_Pai, string sPai_Descricao, string sPai_Pror_Pkey, HashSet<string> hsCaminho)
        {
            var bTem_Ficha = !string.IsNullOrWhiteSpace(prod.Ficha_Pkey);

            // Products with neither a sheet nor the manufactured flag produce no line; they are
            // raw material.
            if ((!bTem_Ficha) && (!prod.Fabricado))
            {
                return;
            }

            var objLinha = new Ordem_Producao_Cascata_Linha();

            // IDs go up by one per line in traversal order, so a parent always has a lower ID than
            // its children. Since the counter starts at 0, the first line gets ID 1 and 0 is left
            // for the origin.
            System.Threading.Interlocked.Increment(ref ctx.Ultima_Linha_ID);

            objLinha.Linha_ID = ctx.Ultima_Linha_ID;
            objLinha.Linha_Pai_ID = iLinha_Pai_ID;
            objLinha.Linha_OP_Pai_ID = iLinha_OP_Pai_ID;
            objLinha.Nivel = iNivel;
            objLinha.Profundidade = iProfundidade;
            objLinha.Produto_Pkey = prod.Pkey;
            objLinha.Produto_Codigo = prod.Codigo;
            objLinha.Produto_Descricao = prod.Descricao;
            objLinha.Produto_Unidade = prod.Unidade;
            objLinha.Ficha_Tecnica_Pkey = prod.Ficha_Pkey;
            objLinha.Quantidade_Estrutura = dEstrutura;
            objLinha.Necessario = dNecessario;
            objLinha.Lead_Time = prod.Lead_Time;
            objLinha.Pai_Descricao = sPai_Descricao;
            objLinha.Pai_Pror_Pkey = sPai_Pror_Pkey;

            ctx.Plano.Linhas.Add(objLinha);

            // The line is added before this check so the cycle shows in the plan. Returning
            // without descending is what stops endless recursion.
            if (hsCaminho.Contains(prod.Pkey))
            {
                objLinha.Situacao = Ordem_Producao_Cascata_Linha.eSituacao.Ciclo;
                objLinha.Motivo = "O produto já aparece acima neste ramo da estrutura. Para resolver, corrija a ficha técnica.";
                return;
            }

            if (!bTem_Ficha)
            {
                objLinha.Situacao = Ordem_Producao_Cascata_Linha.eSituacao.Sem_Ficha;
                objLinha.Motivo = "Produto marcado como fabricado, mas sem ficha técnica. Para gerar a OP, cadastre a ficha técnica.";
                return;
            }

            // A phantom opens no OP. Its components go down with the same quantities, OP parent,
            // forecast and classification as the phantom's parent. Depth grows but level does not.
            if (prod.Fantasma)
            {
                objLinha.Situacao = Ordem_Producao_Cascata_Linha.eSituacao.Fantasma;
                objLinha.Motivo = "Item fantasma. Os componentes dele entram direto na OP pai.";

                // An offline sheet given by the parent's item takes precedence over the product's
                // own sheet.
                var myFicha_Fantasma = (!string.IsNullOrWhiteSpace(sFicha_Offline) ? sFicha_Offline : prod.Ficha_Pkey);

                _Descer(ctx, myFicha_Fantasma, dNecessario, dEstrutura, iNivel, iProfundidade + 1, objLinha.Linha_ID, iLinha_OP_Pai_ID, dtPrevisao_Pai, sClassificacao_Pai, sPai_Descricao, sPai_Pror_Pkey, _Novo_Caminho(hsCaminho, prod.Pkey));

                return;
            }

            var dFalta = dNecessario;
            var objOrigem = new List<string>();

            #region O que ja existe cobre parte do necessario antes de abrir ordem.

            // Existing children are discounted only at the first OP layer (OP parent 0), because
            // they hang off the origin OP. Items reached through a phantom at the top still have
            // OP parent 0 and are discounted too.
            if ((iLinha_OP_Pai_ID == 0) && (ctx.Plano.Opcoes.Descontar_Filhas_Existentes))
            {
                // The order is existing children, then MP stock, then other production. _Consumir
                // lowers the shared balance, so the first line of a product uses it up. Example:
                // stock 10, first need 6 leaves 4; a later need of 6 takes 4 and opens 2.
                objLinha.Em_Filhas_Existentes = _Consumir(ctx.Saldo_Filhas, prod.Pkey, dFalta);
                dFalta -= objLinha.Em_Filhas_Existentes;

                var objNumeros = default(List<string>);

                if (ctx.Numeros_Filhas.TryGetValue(prod.Pkey, out objNumeros))
                {
                    objLinha.Filhas_Existentes = string.Join(", ", objNumeros);
                }
            }

            if (ctx.Saldo_Faltante)
            {
                objLinha.Disponivel = _Consumir(ctx.Saldo_Disponivel, prod.Pkey, dFalta);
                dFalta -= objLinha.Disponivel;

                objLinha.Em_Producao = _Consumir(ctx.Saldo_Em_Producao, prod.Pkey, dFalta);
                dFalta -= objLinha.Em_Producao;
            }

            // Clamps at 0 in case the discounts took the shortfall below zero.
            objLinha.Abrir = Math.Max(0, dFalta);

            if (objLinha.Em_Filhas_Existentes > 0)
            {
                objOrigem.Add(string.Format("{0:N4} já em filha desta OP ({1})", objLinha.Em_Filhas_Existentes, objLinha.Filhas_Existentes));
            }

            if (objLinha.Disponivel > 0)
            {
                objOrigem.Add(string.Format("{0:N4} disponível no almoxarifado de MP", objLinha.Disponivel));
            }

            if (objLinha.Em_Producao > 0)
            {
                objOrigem.Add(string.Format("{0:N4} em produção em outras OPs", objLinha.Em_Producao));
            }

            #endregion

            if (objLinha.Abrir > 0)
            {
                objLinha.Situacao = Ordem_Producao_Cascata_Linha.eSituacao.Abrir;
                objLinha.Marcada = true;

                if (objOrigem.Count > 0)
                {
                    objLinha.Motivo = "Abre a diferença. Descontado: " + string.Join(", ", objOrigem) + ".";
                }

                // The lead time is rounded up to whole days and subtracted from the parent's
                // forecast. Example: forecast on the 20th with a lead time of 2.5 gives the 17th.
                // Children start from this date, so the backing off adds up down the tree.
                if (ctx.Plano.Opcoes.Previsao == Ordem_Producao_Cascata_Opcoes.ePrevisao.Recuar_Lead_Time && prod.Lead_Time > 0)
                {
                    objLinha.Previsao = dtPrevisao_Pai.AddDays((double)Math.Ceiling(prod.Lead_Time) * -1);
                }
                else
                {
                    objLinha.Previsao = dtPrevisao_Pai;
                }

                var iN = default(int);
                var iOrdem = default(int);

                // N and order are counted per OP parent line (0 is the origin). A missing or zero
                // N starts at 1. Example: parent "1.2" with N 3 gives "1.2.3", and the next
                // sibling gets N 4.
                ctx.Proximo_N.TryGetValue(iLinha_OP_Pai_ID, out iN);
                if (iN == 0)
                {
                    iN = 1;
                }

                ctx.Proxima_Ordem.TryGetValue(iLinha_OP_Pai_ID, out iOrdem);

                objLinha.Classificacao_Prevista = string.Format("{0}.{1}", sClassificacao_Pai, iN);
                objLinha.Classificacao_Ordem_Prevista = iOrdem;

                ctx.Proximo_N[iLinha_OP_Pai_ID] = iN + 1;
                ctx.Proxima_Ordem[iLinha_OP_Pai_ID] = iOrdem + 1;

                // With a single level, no further OP layer is planned below an opened OP. Phantoms
                // above it were already expanded.
                if (ctx.Plano.Opcoes.Niveis == Ordem_Producao_Cascata_Opcoes.eNiveis.Primeiro)
                {
                    return;
                }

                // Seeds the counters for this line as a future OP parent, so its children start at
                // ".1" and order 0.
                ctx.Proximo_N[objLinha.Linha_ID] = 1;
                ctx.Proxima_Ordem[objLinha.Linha_ID] = 0;

                // Descends with the quantity to open, not the need, and with the multiplier reset
                // to 1. Grandchildren's structure quantity is therefore per unit of this
                // component. The OP key is empty because this OP has no record yet.
                _Descer(ctx, prod.Ficha_Pkey, objLinha.Abrir, 1, iNivel + 1, iProfundidade + 1, objLinha.Linha_ID, objLinha.Linha_ID, objLinha.Previsao.Value, objLinha.Classificacao_Prevista, objLinha.Classificacao_Prevista, string.Empty, _Novo_Caminho(hsCaminho, prod.Pkey));

                return;
            }

            // When nothing is opened, the reason is chosen in this order: zero need, existing
            // children covering it all, then any other cover.
            if (dNecessario <= 0)
            {
                objLinha.Situacao = Ordem_Producao_Cascata_Linha.eSituacao.Sem_Necessidade;
                objLinha.Motivo = "Quantidade zero na estrutura.";
            }
            else if (objLinha.Em_Filhas_Existentes >= dNecessario)
            {
                objLinha.Situacao = Ordem_Producao_Cascata_Linha.eSituacao.Filha_Existente_Cobre;
                objLinha.Motivo = "Já existe filha desta OP para o componente (" + objLinha.Filhas_Existentes + ").";
            }
            else
            {
                objLinha.Situacao = Ordem_Producao_Cascata_Linha.eSituacao.Saldo_Cobre;
                objLinha.Motivo = "Coberto por " + string.Join(", ", objOrigem) + ".";
            }
        }

        /// <summary>
        /// Continua a explosão na ficha técnica de um componente, com as quantidades dele.
        /// </summary>
        /// <param name="ctx">Contexto do calculo.</param>
        /// <param name="sFicha">Pkey da ficha técnica a explodir.</param>
        /// <param name="dQuantidade_Pai">Quantidade do produto pai a ser carregada até estes componentes.</param>
        /// <param name="dMultiplicador">Quantidade de estoque por uma unidade acabada.</param>
        /// <param name="iNivel">Nível da camada da OP pai.</param>
        /// <param name="iProfundidade">Profundidade da camada que esta ficha vai abrir.</param>
        /// <param name="iLinha_Pai_ID">ID da linha do pai.</param>
        /// <param name="iLinha_OP_Pai_ID">ID da linha da OP que vai pai dos componentes desta ficha.</param>
        /// <param name="dtPrevisao_Pai">Previsão da OP que vai pai dos componentes desta ficha.</param>
        /// <param name="sClassificacao_Pai">Classificação da OP que vai pai dos componentes desta ficha.</param>
        /// <param name="sPai_Descricao">Descrição do produto pai.</param>
        /// <param name="sPai_Pror_Pkey">PKey da OP que vai pai dos componentes desta ficha; vazio na raiz.</param>
        /// <param name="hsCaminho">Produtos das fichas de cima do produto pai.</param>
        private static void _Descer(Contexto ctx, string sFicha, decimal dQuantidade_Pai, decimal dMultiplicador, int iNivel, int iProfundidade, int iLinha_Pai_ID, int iLinha_OP_Pai_ID, DateTime dtPrevisao_Pai, string sClassificacao_Pai, string sPai_Descricao, string sPai_Pror_Pkey, HashSet<string> hsCaminho)
        {
            var objItens = default(List<Ordem_Producao_Cascata.Item_Ficha>);

            // An empty or unknown sheet ends the branch silently; items whose product did not load
            // are skipped.
            if ((string.IsNullOrWhiteSpace(sFicha)) || (!ctx.Fichas.TryGetValue(sFicha, out objItens)))
            {
                return;
            }

            foreach (var Item in objItens)
            {
                var objProduto = default(Ordem_Producao_Cascata.Produto);

                if (ctx.Produtos.TryGetValue(Item.Produto_Pkey, out objProduto) == false)
                {
                    continue;
                }

                // Quantities multiply down the tree. Example: 4 of the parent times 2.5 per unit
                // gives 10.
                _Processar(ctx, objProduto, Item.Ficha_Offline_Pkey, dQuantidade_Pai * Item.Quantidade, dMultiplicador * Item.Quantidade, iNivel, iProfundidade, iLinha_Pai_ID, iLinha_OP_Pai_ID, dtPrevisao_Pai, sClassificacao_Pai, sPai_Descricao, sPai_Pror_Pkey, hsCaminho);
            }
        }

        /// <summary>
        /// Consome um saldo de estoque em memória para cobrir parte do que falta; o saldo é
        /// usado uma única vez na execução da cascata, como no comando antigo.
        /// </summary>
        /// <param name="dicSaldo">Saldo a usar; é alterado na rotina.</param>
        /// <param name="sProduto">PKey do produto.</param>
        /// <param name="dFalta">Quantidade que falta cobrir.</param>
        /// <returns>Quantidade coberta pelo saldo.</returns>
        private static decimal _Consumir(Dictionary<string, decimal> dicSaldo, string sProduto, decimal dFalta)
        {
            var dSaldo = default(decimal);

            // Returns 0 when nothing is missing, when the product has no balance, or when its
            // balance is zero or negative.
            if ((dFalta <= 0) || (!dicSaldo.TryGetValue(sProduto, out dSaldo)) || (dSaldo <= 0))
            {
                return 0;
            }

            var dUsar = Math.Min(dSaldo, dFalta);

            dicSaldo[sProduto] = dSaldo - dUsar;

            return dUsar;
        }

        /// <summary>
        /// Adiciona um produto ao caminho da explosão sem alterar o caminho de quem chamou.
        /// </summary>
        /// <param name="hsCaminho">Caminho atual.</param>
        /// <param name="sProduto">PKey do produto a acrescentar.</param>
        /// <returns>Caminho novo.</returns>
        private static HashSet<string> _Novo_Caminho(HashSet<string> hsCaminho, string sProduto)
        {
            // A copy keeps siblings from seeing each other's path. Only a repeat along one branch
            // is a cycle; the same product in two branches is not.
            var objCaminho = new HashSet<string>(hsCaminho, StringComparer.OrdinalIgnoreCase);

            objCaminho.Add(sProduto);

            return objCaminho;
        }

        /// <summary>
        /// Pega o último N da classificação informada (o número depois do último ponto).
        /// </summary>
        /// <param name="sClassificacao">Classificação da OP pai.</param>
        /// <returns>Último N da classificação, ou 1 quando ela não tem N.</returns>
        private static int _Pegar_Ultimo_N(string sClassificacao)
        {
            // The N is the text after the last dot; text that is not a number gives 1.
            var iUltimo = sClassificacao.LastIndexOf('.');
            var iN = default(int);

            if ((iUltimo >= 0) && (int.TryParse(sClassificacao.Substring(iUltimo + 1), out iN) == true))
            {
                return iN;
            }

            return 1;
        }

        #endregion

        #region Classes internas

        /// <summary>
        /// Componente da ficha técnica da OP de origem.
        /// </summary>
        private class Componente_OP
        {
            public string Produto_Pkey;
            public decimal Requisitado;
            public decimal Empenho_MP;
        }

        /// <summary>
        /// Item da ficha técnica de um produto fabricado.
        /// </summary>
        private class Item_Ficha
        {
            public string Produto_Pkey;
            public decimal Quantidade;
            public string Ficha_Offline_Pkey;
        }

        /// <summary>
        /// Produto encontrado na estrutura.
        /// </summary>
        private class Produto
        {
            public string Pkey;
            public string Codigo;
            public string Descricao;
            public string Unidade;
            public decimal Lead_Time;
            public string Ficha_Pkey;
            public bool Fantasma;
            public bool Fabricado;
        }

        /// <summary>
        /// Filha já existente da OP de origem.
        /// </summary>
        private class Filha_Existente
        {
            public string Pror_Pkey;
            public string Numero;
            public string Produto_Pkey;
            public decimal Quantidade;
        }

        /// <summary>
        /// Contexto do cálculo: estrutura e saldos carregados, mais o que a recursão vai consumindo.
        /// </summary>
        private class Contexto
        {
            public Ordem_Producao_Cascata_Plano Plano;
            public int Ultima_Linha_ID;

            /// <summary>
            /// true quando o cálculo desconta o disponível da MP e a produção em andamento.
            /// </summary>
            public bool Saldo_Faltante;

            /// <summary>
            /// Ficha técnica inteira, por ficha.
            /// </summary>
            public Dictionary<string, List<Item_Ficha>> Fichas = new Dictionary<string, List<Item_Ficha>>(StringComparer.OrdinalIgnoreCase);

            public Dictionary<string, Produto> Produtos = new Dictionary<string, Produto>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Quantidade já aberta em filhas desta OP, por produto.
            /// </summary>
            public Dictionary<string, decimal> Saldo_Filhas = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Números das filhas existentes, por produto, para o motivo da linha.
            /// </summary>
            public Dictionary<string, List<string>> Numeros_Filhas = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Disponível da MP mais o que já está empenhado para esta OP, por produto.
            /// </summary>
            public Dictionary<string, decimal> Saldo_Disponivel = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Produção ainda não entregue em outras OPs, por produto.
            /// </summary>
            public Dictionary<string, decimal> Saldo_Em_Producao = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Próximo N a usar na classificação das OPs novas filhas de cada OP, como no comando antigo.
            /// </summary>
            public Dictionary<int, int> Proximo_N = new Dictionary<int, int>();

            /// <summary>
            /// Próxima ordem a usar na classificação das OPs novas filhas de cada OP, como no comando antigo.
            /// </summary>
            public Dictionary<int, int> Proxima_Ordem = new Dictionary<int, int>();
        }

        #endregion
    }
}
