/*
 * Cancels an own-issued fiscal note in one transaction, or only runs the checks for it. Cancelar
 * first calls _Validar, which reads the note, its warnings and its blocks from a stored procedure,
 * then checks the cash register and any credit voucher the note issued. Only when nothing blocks
 * does it undo the financial entries, stock, romaneios, order and OS reservations, links and
 * voucher. It then marks the note cancelled and writes the audit event. Each step adds its counts
 * to a Resultado that reaches the caller only after commit. Both public methods need the base
 * class connection to be open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Faturamento.Caixa;

namespace BriveVan.Negocios.Faturamento
{
    public class Nota_Fiscal_Propria_Cancelamento : ClasseBaseConexao
    {
        #region Construtores

        /// <summary>
        /// These constructors only hand session and connection data to ClasseBaseConexao. Cancelar
        /// and Conferir still refuse to run unless myConexao is open at call time.
        /// </summary>
        public Nota_Fiscal_Propria_Cancelamento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Nota_Fiscal_Propria_Cancelamento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Nota_Fiscal_Propria_Cancelamento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Públicos

        /// <summary>
        /// Retorna a exception caso ocorra erro. Na transação, nunca usar MessageBox nem nada de UI aqui, pois o Windows pode interromper algo na thread de outra ação.
        /// </summary>
        public Exception Cancelar(int iFiou_ID, string sFonte, out Resultado resultado)
        {
            // Stays null on any failure, so a caller only ever gets a result from a committed
            // cancellation.
            resultado = null;

            try
            {
                // Sem conexão aberta não continua
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para cancelar a nota.");

                var objResultado = new Resultado();
                // Records the transaction depth before this method's Begin. For example, if the
                // caller already holds one transaction the count is 1 and Begin makes it 2. On
                // failure the loop below rolls back until the count is 1 again, so the caller's
                // own transaction is left to the caller.
                var iTransacao_Controle = myConexao.Contador_Transacoes;
                try
                {
                    myConexao.Transacao_Begin();

                    // All checks run before the first undo step, so a blocked note throws before
                    // any step below runs.
                    var objNota = _Validar(iFiou_ID);
                    objResultado.Nota_ID = objNota.ID;
                    objResultado.Nota_Numero = objNota.Numero;
                    objResultado.Avisos = objNota.Avisos;

                    // Each step below throws on failure, which reaches the catch and rolls back
                    // everything since Begin.
                    _Excluir_Financeiro(objNota, objResultado);
                    _Estornar_Estoque(objNota, objResultado);
                    Nota_Fiscal_Propria_Romaneios.Estornar_Todos(myConexao, objNota.ID, objNota.Pkey, sFonte);
                    _Gravar_Status(objNota);
                    _Devolver_Pedido_Vale(objNota, objResultado);
                    _Reempenhar_OS(objNota, objResultado);
                    _Apagar_Vinculos(objNota);

                    // Cancelar_Pela_Devolucao reports failure as a returned Exception, and
                    // rethrowing it is what makes the rollback run.
                    var eErroVale = new Vale_Credito(mySessao, myConexao).Cancelar_Pela_Devolucao(objNota.ID, sFonte);
                    if (eErroVale != null)
                        throw eErroVale;

                    // Written last, after every step has filled objResultado, so the audit shows
                    // the final counts. It receives the same connection while the transaction is
                    // still open.
                    _Registrar_Evento(objNota, objResultado, sFonte);

                    myConexao.Transacao_Commit(false);
                }
                catch
                {
                    try
                    {
                        while (myConexao.Contador_Transacoes > iTransacao_Controle)
                            myConexao.Transacao_Rollback();
                    } 
                    catch 
                    { 
                    } //Só para evitar que aconteça alguma exception

                    // Errors from the rollback itself are swallowed above so that this rethrows
                    // the original failure, which the outer catch then returns.
                    throw;
                }

                resultado = objResultado;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public Exception Conferir(int iFiou_ID)
        {
            // Discards the warnings, since only the exception matters to this overload.
            return Conferir(iFiou_ID, out _);
        }

        public Exception Conferir(int iFiou_ID, out List<string> avisos)
        {
            // _Validar fills this list before it checks for blocks. So when the note is blocked,
            // the caller still gets the warnings found so far along with the exception.
            avisos = new List<string>();

            try
            {
                // Sem conexão aberta não continua
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para conferir a nota.");

                // Passes true as @Conferencia_Previa and opens no transaction, but the cash and
                // voucher checks still run in full.
                var objNota = _Validar(iFiou_ID, true, avisos);
                // Replaces the caller's list with the note's own list, which holds the same
                // warnings.
                avisos = objNota.Avisos;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Privados

        /// <summary>
        /// Carrega e valida a nota.
        /// </summary>
        private Nota _Validar(int iFiou_ID, bool bConferencia_Previa = false, List<string> avisos = null)
        {
            // The procedure must return the note row in table 0 and the blocking reasons in table
            // 1, both read without a table count check. Table 2, the warnings, is optional.
            var spValidar = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Validar");
            spValidar.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
            spValidar.Adicionar_Parametro("@Conferencia_Previa", SqlDbType.Bit, bConferencia_Previa, false);
            myConexao.Carregar_Stored_Procedure(spValidar);

            var tNota = spValidar.Retorno_DataSet.Tables[0];
            if (tNota.Rows.Count == 0)
                throw new MensagemInformativa_Exception("A nota não foi localizada. Ela pode ter sido excluída por outro usuário. Para resolver, atualize a lista.");

            var dr = tNota.Rows[0];
            // fiou_pkey is kept untrimmed and passed as is to every later procedure. A null
            // fiou_date becomes DateTime.MinValue.
            var objNota = new Nota
            {
                Pkey = dr["fiou_pkey"].ToString(),
                ID = Convert.ToInt32(dr["fiou_id"]),
                Numero = dr["fiou_docu_numb"].ToString().Trim(),
                Filial = dr["fiou_site"].ToString().Trim(),
                Tipo_Movimento = dr["fiou_moty_fkey"].ToString().Trim(),
                Modelo = dr["seri_modelo"].ToString().Trim(),
                Serie = dr["seri_name"].ToString().Trim(),
                Emissao = dr["fiou_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["fiou_date"]),
                Destinatario = dr["fiou_cust_desc"].ToString().Trim(),
                Valor = Convert.ToDecimal(dr["fiou_valu"]),
            };

            // The warnings table may be missing, and warnings with blank text are dropped.
            if (spValidar.Retorno_DataSet.Tables.Count > 2)
            {
                foreach (DataRow drAviso in spValidar.Retorno_DataSet.Tables[2].Rows)
                {
                    var sAviso = Convert.ToString(drAviso["Aviso"]).Trim();
                    if (sAviso != string.Empty)
                        objNota.Avisos.Add(sAviso);
                }
            }

            // Warnings are copied out before the block check so Conferir keeps them even when the
            // note is blocked.
            if (avisos != null)
                avisos.AddRange(objNota.Avisos);

            // Bloqueios juntos: o usuário vê tudo de uma vez
            var tBloqueios = spValidar.Retorno_DataSet.Tables[1];
            // All reasons go into one message. For example, two rows give the header line for the
            // note number plus one bullet line per Motivo, and TrimEnd removes the final line
            // break.
            if (tBloqueios.Rows.Count > 0)
            {
                var sbMotivo = new StringBuilder();
                sbMotivo.AppendLine($"Não é possível cancelar a nota {objNota.Numero}:");
                foreach (DataRow dr2 in tBloqueios.Rows)
                    sbMotivo.AppendLine(string.Format("• {0}", dr2["Motivo"]));

                throw new MensagemInformativa_Exception(sbMotivo.ToString().TrimEnd());
            }

            // Reached only when the procedure reports no block. The cash check runs first, so when
            // both the cash and voucher checks would fail, only the cash message is shown.
            _Validar_Caixa(objNota);
            _Validar_Vale_Credito(objNota);

            return objNota;
        }

        /// <summary>
        /// Bloqueia o cancelamento quando a nota emitiu um crédito que já foi usado em outra nota ou transferido: o crédito saiu e não volta sozinho.
        /// O que pode bloquear é só isso. O vale cancelado ou não encontrado não atrapalha o cancelamento da nota.
        /// </summary>
        private void _Validar_Vale_Credito(Nota objNota)
        {
            // Carregar_Pela_Nota reports failure by return value. A null Vale_Carregado lets the
            // cancellation go on, just like a cancelled voucher.
            var objVale = new Vale_Credito(mySessao, myConexao);
            var eErro = objVale.Carregar_Pela_Nota(objNota.ID);
            if (eErro != null)
                throw eErro;

            if (objVale.Vale_Carregado == null || objVale.Vale_Carregado.Situacao == Vale_Credito.eSituacao.Cancelado)
                return;

            // Any movement other than the issue counts as use, and only the first one found is
            // named in the message.
            var objUso = objVale.Extrato.FirstOrDefault(m => m.Tipo != Vale_Credito.eTipo_Movimento.Emissao);
            if (objUso == null)
                return;

            // A transfer names the destination voucher and date. A use adds the note number only
            // when it is not empty, otherwise the text reads just as used on the date.
            var sUso = objUso.Tipo == Vale_Credito.eTipo_Movimento.Transferencia
                ? $"transferido para o vale {objUso.Vale_Destino_Identificador} em {objUso.Data:dd/MM/yyyy}"
                : $"usado{(objUso.Nota_Numero == string.Empty ? string.Empty : " na nota " + objUso.Nota_Numero)} em {objUso.Data:dd/MM/yyyy}";

            throw new MensagemInformativa_Exception("Não é possível cancelar a nota " + objNota.Numero + ":\n" +
                "• Ela emitiu o vale crédito " + objVale.Vale_Carregado.Identificador + ", que já foi " + sUso + ". O crédito já saiu: acerte com o cliente antes de cancelar a devolução.");
        }

        /// <summary>
        /// Bloqueia o cancelamento quando o lançamento do caixa não pode ser desfeito por esta sessão: estação sem nome, conta sem movimento aberto ou nenhum caixa aberto na estação.
        /// </summary>
        private void _Validar_Caixa(Nota objNota)
        {
            // Quem lançou o recebimento no caixa
            var stpCaixa = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Caixa");
            stpCaixa.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Pkey, false);
            myConexao.Carregar_Stored_Procedure(stpCaixa);
            var tCaixa = stpCaixa.Retorno_DataSet.Tables[0];
            // No rows means no receipt of this note went through a cash account, so nothing here
            // can block.
            if (tCaixa.Rows.Count == 0)
                return;

            // Codes of every cash account involved, used both in the base message and in the
            // advice on which account's station to use.
            var objCaixa = (from DataRow dr in tCaixa.Rows select dr["bacc_code"].ToString().Trim()).ToList();
            var sMotivo = "Não é possível cancelar a nota " + objNota.Numero + ": ela tem recebimento lançado na conta caixa " + string.Join(", ", objCaixa) + ", e o cancelamento desfaz esse lançamento no caixa.";

            // A null session is treated like a station with no name, and it blocks.
            var sEstacao = mySessao == null ? string.Empty : Convert.ToString(mySessao.Nome_Estacao).Trim();
            if (sEstacao == string.Empty)
                throw new MensagemInformativa_Exception(sMotivo + "\nFaça o cancelamento numa estação de caixa, com o caixa aberto.");

            // Estado do movimento aberto da estação nesta sessão
            var eErroCaixa = Controle_Caixa.Consultar(sEstacao, out var resultado, myConexao);
            if (eErroCaixa != null)
                throw eErroCaixa;

            // A Situacao left at the enum's default value lets the cancellation go on without
            // further cash checks.
            if (resultado.Situacao == default(Controle_Caixa.eSituacao))
                return;

            if (resultado.Situacao == Controle_Caixa.eSituacao.Aberto)
            {
                // For example, with rows for accounts A and B and account A open at this station,
                // A sets the flag and B blocks only if its caixa_aberto is false. The match
                // ignores case and trims only the row value.
                var bMesma_Conta_Do_Caixa = false;
                var objConta_Fora_Do_Caixa = new List<string>();
                foreach (DataRow dr in tCaixa.Rows)
                {
                    if (string.Equals(dr["bacc_pkey"].ToString().Trim(), resultado.Conta_Caixa_Pkey, StringComparison.OrdinalIgnoreCase))
                        bMesma_Conta_Do_Caixa = true;
                    else if (!Convert.ToBoolean(dr["caixa_aberto"]))
                        objConta_Fora_Do_Caixa.Add(dr["bacc_code"].ToString().Trim());
                }

                // None of the note's accounts is the one open at this station, so the message
                // names this station's account and the accounts that would do.
                if (!bMesma_Conta_Do_Caixa)
                {
                    throw new MensagemInformativa_Exception(sMotivo + "\nO caixa aberto nesta estação (" + resultado.Nome_Estacao + ") é da conta caixa " + resultado.Conta_Caixa_Codigo + ". Faça o cancelamento numa estação de caixa da conta " + string.Join(" ou ", objCaixa) + ", com o caixa aberto.");
                }

                if (objConta_Fora_Do_Caixa.Count > 0)
                {
                    throw new MensagemInformativa_Exception(sMotivo + "\nO cancelamento também desfaz lançamento na conta caixa " + string.Join(", ", objConta_Fora_Do_Caixa) + ", que não tem caixa aberto em nenhuma estação. Abra um caixa dessa conta antes de cancelar.");
                }

                return;
            }

            if (resultado.Situacao == Controle_Caixa.eSituacao.Estacao_Nao_Cadastrada)
                throw new MensagemInformativa_Exception(sMotivo + "\nA estação " + resultado.Nome_Estacao + " não é caixa. Faça o cancelamento numa estação de caixa, com o caixa aberto.");

            // Any situation other than Aberto, the default or Estacao_Nao_Cadastrada ends here
            // with the closed-register message.
            throw new MensagemInformativa_Exception(sMotivo + "\nO caixa da estação " + resultado.Nome_Estacao + " está fechado. Abra o caixa antes de cancelar.");
        }

        /// <summary>
        /// Exclui os movimentos do título, os títulos a receber gerados e recalcula o saldo das contas.
        /// </summary>
        private void _Excluir_Financeiro(Nota objNota, Resultado objResultado)
        {
            // Table 0 lists the receipt movements by remo_pkey, and table 1 lists the receivable
            // titles the note generated. Movements are handled first.
            var spParam = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Financeiro_Preparar");
            spParam.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Pkey, false);
            myConexao.Carregar_Stored_Procedure(spParam);

            var dContas = new Dictionary<string, DateTime>();
            string sConta_Pkey = default;
            DateTime dData_Caixa = default;
            foreach (DataRow dr in spParam.Retorno_DataSet.Tables[0].Rows)
            {
                // Voucher use tied to this write-off is reversed before the movement is deleted.
                // Each reversed voucher is recorded as its identifier with its value formatted as
                // N2.
                var eErroVale = new Vale_Credito(mySessao, myConexao).Estornar_Uso_Da_Baixa_Excluida(dr["remo_pkey"].ToString(), "Cancelamento da nota " + objNota.Numero, out var listaEstornados);
                if (eErroVale != null)
                    throw eErroVale;

                foreach (var objEstornado in listaEstornados)
                    objResultado.Vales_Estornados.Add($"{objEstornado.Identificador} ({objEstornado.Valor:N2})");

                var objMovimento = new clsTitulo_Receber_Movimento(mySessao, myConexao) { ID = dr["remo_pkey"].ToString() };
                // Excluir hands back the account and cash date the deleted movement affected. The
                // balance is recalculated once per account after the loop, not here.
                objMovimento.Excluir(out sConta_Pkey, out dData_Caixa);

                // Movements that return a blank account add no recalculation.
                if (!string.IsNullOrWhiteSpace(sConta_Pkey))
                {
                    // Keeps the earliest cash date per account. If account X gets day 10 and then
                    // day 5, day 5 is kept, and one recalculation from day 5 covers both
                    // movements.
                    if (!dContas.TryGetValue(sConta_Pkey, out var dJa_Marcado) || dData_Caixa < dJa_Marcado)
                        dContas[sConta_Pkey] = dData_Caixa;
                }

                // Counts every movement, including those with no account to recalculate.
                objResultado.Movimentos_Excluidos++;
            }

            // Títulos a receber gerados pela nota
            foreach (DataRow dr in spParam.Retorno_DataSet.Tables[1].Rows)
            {
                var stpExcluir = new Stored_Procedure("sp_Negocios_Exclusao_Titulo_Receber_Excluir");
                stpExcluir.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, dr["tore_pkey"].ToString(), false);
                // Each title is deleted by its own procedure call, and its trimmed document number
                // is kept for the audit.
                myConexao.Executar_Stored_Procedure(stpExcluir);

                objResultado.Titulos_Excluidos.Add(dr["tore_docu_numb"].ToString().Trim());
            }

            // Uma passada por conta só: junta a menor data de caixa de cada uma. Sem isso, contas com muitos lançamentos recalculavam o mesmo saldo várias vezes dentro da transação.
            foreach (var par in dContas)
            {
                var objConta = new clsConta_Bancaria(mySessao, myConexao) { Pkey = par.Key };
                // Passes only the day, without the time part, and records the trimmed account key.
                objConta.Recalcular_Saldo(par.Value.Date);
                objResultado.Contas_Recalculadas.Add(par.Key.Trim());
            }
        }

        /// <summary>
        /// Lança o estorno do estoque da nota e guarda quantos lançamentos de kardex foram feitos.
        /// </summary>
        private void _Estornar_Estoque(Nota objNota, Resultado objResultado)
        {
            var sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Estoque");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Pkey, false);
            // O usuário é só para rastreio da kardex: sem usuário grava NULL
            if (myUsuario != null && !string.IsNullOrWhiteSpace(myUsuario.ID))
                sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, myUsuario.ID, false);
            else
                sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, DBNull.Value, false);
            // @cuse_pkey is always sent, either as the user ID or as DBNull.
            myConexao.Carregar_Stored_Procedure(sp);

            var oDataSet = sp.Retorno_DataSet;
            // The count is read from the last result table only when it has a Lancamentos column
            // and a row. Otherwise Kardex_Lancados stays 0.
            if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[oDataSet.Tables.Count - 1].Columns.Contains("Lancamentos") && oDataSet.Tables[oDataSet.Tables.Count - 1].Rows.Count > 0)
                objResultado.Kardex_Lancados = Convert.ToInt32(oDataSet.Tables[oDataSet.Tables.Count - 1].Rows[0]["Lancamentos"]);
        }

        /// <summary>
        /// Verifica se a nota era da venda de um pedido. Se o pedido precisar ser reaberto (devolução dentro do pedido), reabre ele e volta os itens do vale para aberto.
        /// </summary>
        private void _Devolver_Pedido_Vale(Nota objNota, Resultado objResultado)
        {
            var sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Pedido_Vale");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Pkey, false);
            myConexao.Carregar_Stored_Procedure(sp);

            // Table 0 has a row only when an order is reopened, and only its first row is read.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                objResultado.Pedido_Reaberto_Pkey = sp.Retorno_DataSet.Tables[0].Rows[0]["Pedido_Pkey"].ToString();
                objResultado.Pedido_Reaberto_Numero = sp.Retorno_DataSet.Tables[0].Rows[0]["Pedido_Numero"].ToString().Trim();
            }

            // Table 2 is optional. Without it, Itens_Vale_Devolvidos stays 0.
            if (sp.Retorno_DataSet.Tables.Count > 2 && sp.Retorno_DataSet.Tables[2].Rows.Count > 0)
                objResultado.Itens_Vale_Devolvidos = Convert.ToInt32(sp.Retorno_DataSet.Tables[2].Rows[0]["Itens_Vale"]);

            // Empenho dos itens do pedido
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[1].Rows)
            {
                // A new item object per row, holding only its Pkey, is passed to
                // clsEstoque.Empenhar along with the quantity.
                var objItem = new clsPedido_Venda_Item(mySessao, myConexao);
                objItem.Pkey = dr["Item_Pkey"].ToString();

                // The lambda runs at once inside _Empenhar and captures this iteration's objItem.
                _Empenhar(dr["Almoxarifado_Pkey"].ToString(), dr["Produto_Pkey"].ToString(), Convert.ToDecimal(dr["Quantidade"]), (objEstoque, objAlmoxarifado, objProduto, dQuantidade) => objEstoque.Empenhar(objAlmoxarifado, objProduto, dQuantidade, objItem));
            }
        }

        /// <summary>
        /// Reempenha o estoque dos itens de produto da OS ligados à nota.
        /// </summary>
        private void _Reempenhar_OS(Nota objNota, Resultado objResultado)
        {
            var sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_OS");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Pkey, false);
            myConexao.Carregar_Stored_Procedure(sp);

            // Unlike the order step, each row here increments Itens_OS_Reempenhados.
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // Order items are keyed by Pkey and OS items by ID, both taken from the row.
                var objItem = new clsOrdem_Servico_Item(mySessao, myConexao);
                objItem.ID = dr["Item_ID"].ToString();

                _Empenhar(dr["Almoxarifado_Pkey"].ToString(), dr["Produto_Pkey"].ToString(), Convert.ToDecimal(dr["Quantidade"]), (objEstoque, objAlmoxarifado, objProduto, dQuantidade) => objEstoque.Empenhar(objAlmoxarifado, objProduto, dQuantidade, objItem));

                objResultado.Itens_OS_Reempenhados++;
            }
        }

        /// <summary>
        /// Monta o almoxarifado e o produto pelo pkey e empenha a quantidade no estoque
        /// </summary>
        private void _Empenhar(string sAlmoxarifado_Pkey, string sProduto_Pkey, decimal dQuantidade, Action<clsEstoque, clsAlmoxarifado, clsProduto, decimal> fEmpenhar)
        {
            // The almoxarifado and product objects carry only their Pkey, and nothing is loaded
            // before the delegate runs.
            var objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
            objAlmoxarifado.Pkey = sAlmoxarifado_Pkey;

            var objProduto = new clsProduto(mySessao, myConexao);
            objProduto.Pkey = sProduto_Pkey;

            var objEstoque = new clsEstoque(mySessao, myConexao);
            // The delegate chooses the Empenhar call, so order items and OS items share this
            // setup.
            fEmpenhar(objEstoque, objAlmoxarifado, objProduto, dQuantidade);
        }

        /// <summary>
        /// Runs after the order and OS steps and before the voucher cancellation. It only executes
        /// the procedure and reads no result.
        /// </summary>
        private void _Apagar_Vinculos(Nota objNota)
        {
            var stpNota_Pedido = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Vinculos");
            stpNota_Pedido.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Pkey, false);
            myConexao.Executar_Stored_Procedure(stpNota_Pedido);
        }

        /// <summary>
        /// Passa o status da nota para cancelada.
        /// </summary>
        private void _Gravar_Status(Nota objNota)
        {
            var spGravar = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Cancelamento_Gravar_Status");
            spGravar.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Pkey, false);
            myConexao.Executar_Stored_Procedure(spGravar);
        }

        /// <summary>
        /// Registra o cancelamento na auditoria: quem fez e o que foi desfeito.
        /// </summary>
        private void _Registrar_Evento(Nota objNota, Resultado objResultado, string sFonte)
        {
            // Empty lists are logged as Nenhum or Nenhuma, a missing emission date as an empty
            // string, and the value as N2. Vales_Estornados and Pedido_Reaberto_Pkey are not
            // written to the event.
            GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Nota_Fiscal_Propria_Cancelada, sFonte, objNota.Numero, objNota.Pkey, "Nota " + objNota.Numero + " cancelada", null,
                new KeyValuePair<string, string>("Nota_ID", objNota.ID.ToString()),
                new KeyValuePair<string, string>("Nota", objNota.Numero),
                new KeyValuePair<string, string>("Serie", objNota.Serie),
                new KeyValuePair<string, string>("Filial", objNota.Filial),
                new KeyValuePair<string, string>("Emissao", objNota.Emissao == DateTime.MinValue ? string.Empty : objNota.Emissao.ToString("dd/MM/yyyy HH:mm")),
                new KeyValuePair<string, string>("Destinatario", objNota.Destinatario),
                new KeyValuePair<string, string>("Valor", objNota.Valor.ToString("N2")),
                new KeyValuePair<string, string>("Titulos_Excluidos", objResultado.Titulos_Excluidos.Count == 0 ? "Nenhum" : $"{objResultado.Titulos_Excluidos.Count}: {string.Join(", ", objResultado.Titulos_Excluidos)}"),
                new KeyValuePair<string, string>("Movimentos_Excluidos", objResultado.Movimentos_Excluidos.ToString()),
                new KeyValuePair<string, string>("Contas_Recalculadas", objResultado.Contas_Recalculadas.Count == 0 ? "Nenhuma" : string.Join(", ", objResultado.Contas_Recalculadas)),
                new KeyValuePair<string, string>("Kardex_Cancelamento", objResultado.Kardex_Lancados.ToString()),
                new KeyValuePair<string, string>("Pedido_Reaberto", string.IsNullOrWhiteSpace(objResultado.Pedido_Reaberto_Numero) ? "Nenhum" : objResultado.Pedido_Reaberto_Numero),
                new KeyValuePair<string, string>("Itens_Vale_Devolvidos", objResultado.Itens_Vale_Devolvidos.ToString()),
                new KeyValuePair<string, string>("Itens_OS_Reempenhados", objResultado.Itens_OS_Reempenhados.ToString()),
                new KeyValuePair<string, string>("Avisos", objResultado.Avisos.Count == 0 ? "Nenhum" : string.Join(" | ", objResultado.Avisos)));
        }
        #endregion

        #region Classes

        /// <summary>
        /// Holds the note row read in _Validar. Avisos starts as an empty list so warnings can be
        /// added without a null check.
        /// </summary>
        private class Nota
        {
            public int ID { get; set; }
            public string Pkey { get; set; } = string.Empty;
            public string Numero { get; set; } = string.Empty;
            public string Filial { get; set; } = string.Empty;
            public string Tipo_Movimento { get; set; } = string.Empty;
            public string Modelo { get; set; } = string.Empty;
            public string Serie { get; set; } = string.Empty;
            public DateTime Emissao { get; set; } = DateTime.MinValue;
            public string Destinatario { get; set; } = string.Empty;
            public decimal Valor { get; set; }
            public List<string> Avisos { get; set; } = new List<string>();
        }

        /// <summary>
        /// Setters are internal, so code outside this assembly can only read what Cancelar filled
        /// in. Lists and strings start empty, not null.
        /// </summary>
        public class Resultado
        {
            public int Nota_ID { get; internal set; }
            public string Nota_Numero { get; internal set; } = string.Empty;
            public int Movimentos_Excluidos { get; internal set; }
            public int Kardex_Lancados { get; internal set; }
            public List<string> Contas_Recalculadas { get; internal set; } = new List<string>();
            public List<string> Titulos_Excluidos { get; internal set; } = new List<string>();
            public List<string> Vales_Estornados { get; internal set; } = new List<string>();
            public string Pedido_Reaberto_Pkey { get; internal set; } = string.Empty;
            public string Pedido_Reaberto_Numero { get; internal set; } = string.Empty;
            public int Itens_Vale_Devolvidos { get; internal set; }
            public int Itens_OS_Reempenhados { get; internal set; }
            public List<string> Avisos { get; internal set; } = new List<string>();
        }

        #endregion
    }
}
