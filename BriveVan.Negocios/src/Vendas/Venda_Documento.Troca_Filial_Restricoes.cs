/*
 * Changes the branch of an unsaved sale document in two steps, and also covers the client
 * warnings, the client-portfolio filter, the validation-engine setup and the checks for inactive
 * products and parameter rules. Definir_Filial applies the new branch and asks
 * _Concluir_Ou_Perguntar whether the items need repricing. When prices would change, the header
 * snapshot, the vendor locks, the observation and the previous condition are kept in the myTroca_*
 * fields, and Confirmar_Troca later either restores them or reprices. Both paths end in
 * _Concluir_Troca, which marks the items as edited and rebuilds the installments. The header
 * snapshots are reflection copies of the fields, cached per header type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.NFe.Schemas;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Comportamento comum à edição de orçamento e de pedido.
    /// </summary>
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
    {
        // *******************************************************************************************************************************
        //                                                       TROCA DE FILIAL
        #region "Troca de Filial"

        /// <summary>
        /// Aplica uma nova filial ao documento. Com os itens carregados, o resultado é entregue em
        /// <paramref name="troca"/> e a operação conclui em
        /// <see cref="Confirmar_Troca(bool, out List{String}, ConexaoSqlClient)"/>.
        /// Sem itens, o documento já fica pronto para a digitação.
        /// </summary>
        public Exception Definir_Filial(string sFilial_ID, out Troca_Cabecalho troca, ConexaoSqlClient objConexao = null)
        {
            // The caller always gets a non-null troca, even when the method returns early or
            // fails.
            troca = new Troca_Cabecalho();
            bool bFechar = false;
            try
            {
                // While an earlier change still waits for Confirmar_Troca, a second change is
                // refused, so the stored snapshot cannot be overwritten.
                if (Troca_Pendente)
                    return new MensagemInformativa_Exception("Responda antes a pergunta da troca anterior.");

                IVenda_Cabecalho objCAB = Cabecalho_Venda;

                string sFilial_Nova = (sFilial_ID ?? string.Empty).Trim();
                // The comparison trims both sides and ignores case, so "f01 " against "F01" counts
                // as no change and returns null. This runs before the empty check, so an empty
                // branch that stays empty also returns null.
                if (string.Equals(objCAB.Filial_ID.Trim(), sFilial_Nova, StringComparison.OrdinalIgnoreCase))
                    return null;
                // int.MinValue in ID marks a header not yet saved; any other value means the
                // document exists and its branch is fixed.
                if (objCAB.ID != int.MinValue)
                    return new MensagemInformativa_Exception("A filial do " + Nome_Documento + " gravado não pode ser trocada.");
                if (sFilial_Nova == string.Empty)
                    return new MensagemInformativa_Exception("Informe a filial do " + Nome_Documento + ".");

                // When no connection is passed, one is opened here and bFechar makes the finally
                // block close it. A connection supplied by the caller is never closed by this
                // method.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // The snapshot has to be taken before Filial is replaced so _Restaurar_Cabecalho
                // can undo the change. The lock array is cloned because the field may be
                // reassigned or changed while the defaults are applied.
                System.Collections.Generic.Dictionary<System.Reflection.FieldInfo, object> objAnterior = _Foto_Cabecalho();
                bool[] objVendedor_Travado_Anterior = (bool[])myVendedor_Travado.Clone();
                string sCondicao_Anterior = objCAB.Condicao_Pagamento_ID ?? string.Empty;

                objCAB.Filial = new BriveVan.Objetos.clsFilial((clsSessao)null) { ID = sFilial_Nova };

                // The branch defaults are applied and the document is marked as changed before
                // pricing is checked. Both repricing and installment rebuilding then work from the
                // new branch.
                _Padroes_Filial(objConexao);
                _Marcar_Alterado();
                return _Concluir_Ou_Perguntar(objConexao, troca, objAnterior, objVendedor_Travado_Anterior,
                                              Observacao_Cliente, sCondicao_Anterior);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            { if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Conclui a troca de filial após a pergunta da mensagem: com <paramref name="bReprecificar"/>, reprecifica
        /// os itens; sem, repõe o que estava no cabeçalho.
        /// </summary>
        public Exception Confirmar_Troca(bool bReprecificar, out List<string> avisos, ConexaoSqlClient objConexao = null)
        {
            avisos = new List<string>();
            bool bFechar = false;
            try
            {
                // With no pending change there is nothing to answer, so the call succeeds without
                // doing anything.
                if (!Troca_Pendente)
                    return null;

                if (!bReprecificar)
                {
                    // Declining puts back the header fields, the vendor locks and the client
                    // observation captured in _Concluir_Ou_Perguntar. Clearing myTroca_Anterior
                    // ends the pending state, and the items keep their current prices.
                    _Restaurar_Cabecalho(myTroca_Anterior);
                    myVendedor_Travado = myTroca_Anterior_Travados;
                    Observacao_Cliente = myTroca_Anterior_Observacao;
                    myTroca_Anterior = null;
                    return null;
                }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // The condition is read before myTroca_Anterior is cleared. Clearing it first
                // means a failure in _Concluir_Troca still leaves no pending question behind.
                string sCondicao_Anterior = myTroca_Anterior_Condicao;
                myTroca_Anterior = null;
                return _Concluir_Troca(objConexao, true, sCondicao_Anterior, avisos);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            { if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        /// <summary>
        /// Relê a observação do cliente e refaz a entrega; o documento fica alterado quando o cabeçalho mudou.
        /// </summary>
        public Exception Recarregar_Cliente(ConexaoSqlClient objConexao = null)
        {
            bool bFechar = false;
            try
            {
                IVenda_Cabecalho objCAB = Cabecalho_Venda;
                // Without a client there is nothing to reload, and the call succeeds silently.
                if (objCAB.Cliente_ID.IsNullOrWhiteSpace())
                    return null;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // Empty movement and return arguments reach the procedure as DBNull through
                // _Dados_Cliente. A missing client row returns null and leaves the observation as
                // it was.
                DataRow drCliente = _Dados_Cliente(objConexao, objCAB.Cliente_ID.Trim(), objCAB.Filial_ID, string.Empty, string.Empty);
                if (drCliente == null)
                    return null;

                Observacao_Cliente = drCliente["cust_memo"].ToString().Trim();

                // The snapshot is taken after the observation is reassigned, so only changes made
                // by _Copiar_Entrega to the header's simple fields decide whether the document is
                // marked as changed.
                System.Collections.Generic.Dictionary<System.Reflection.FieldInfo, object> objAntes = _Foto_Cabecalho();
                _Copiar_Entrega(objConexao);

                if (_Mudou(objAntes))
                    _Marcar_Alterado();
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            { if (bFechar && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }

            return null;
        }

        /// <summary>
        /// A troca de cliente torna antigos os travamentos e a observação do cliente.
        /// </summary>
        protected void _Limpar_Troca_Cliente()
        {
            // Each pending-branch field is cleared, so Confirmar_Troca after a client change finds
            // nothing to restore. The new lock array starts with every slot false.
            myTroca_Anterior = null;
            myTroca_Anterior_Travados = null;
            myTroca_Anterior_Observacao = string.Empty;
            myTroca_Anterior_Condicao = string.Empty;
            myVendedor_Travado = new bool[5];
            Observacao_Cliente = string.Empty;

            // After the reset, the AZ pre-prices and commission are reread, and the current items
            // become the baseline that _Produto_Incluido_Ou_Trocado compares against.
            _AZ_Ler_Pre_Precos();
            _AZ_Ler_Comissao();
            _Registrar_Produtos_Conhecidos();
        }

        private Exception _Concluir_Ou_Perguntar(ConexaoSqlClient objConexao, Troca_Cabecalho troca,
            Dictionary<System.Reflection.FieldInfo, object> anterior, bool[] travados_anterior,
            string sObservacao_Anterior, string sCondicao_Anterior)
        {
            // With no items there are no prices to compare, so the change is concluded at once
            // without asking.
            if (!Itens_Venda.Any())
                return _Concluir_Troca(objConexao, false, sCondicao_Anterior, troca.Avisos);

            List<Mudanca_Preco> lstMudancas;
            // The first repricing pass only produces the list of changes. If it fails, the header,
            // locks and observation go back to their state before the branch change and the error
            // is returned, so the failed call leaves the branch as it was.
            Exception objErro = Reprecificar(new Opcoes_Reprecificacao { Lista = Opcoes_Reprecificacao.eLista.Sugerida, Manter_Desconto = true },
                                true, out lstMudancas, objConexao);
            if (objErro != null)
            {
                _Restaurar_Cabecalho(anterior);
                myVendedor_Travado = travados_anterior;
                Observacao_Cliente = sObservacao_Anterior;
                return objErro;
            }

            troca.Mudancas = lstMudancas;
            // If no item would change price, the change completes without the question and
            // troca.Mudancas still carries the list.
            if (!lstMudancas.Any(m => m.Muda))
                return _Concluir_Troca(objConexao, false, sCondicao_Anterior, troca.Avisos);

            // Keeping these values in the myTroca_* fields creates the pending state.
            // Confirmar_Troca reads them later, and Definir_Filial refuses new changes until then.
            myTroca_Anterior = anterior;
            myTroca_Anterior_Travados = travados_anterior;
            myTroca_Anterior_Observacao = sObservacao_Anterior;
            myTroca_Anterior_Condicao = sCondicao_Anterior;
            troca.Pede_Reprecificacao = true;
            return null;
        }

        private Exception _Concluir_Troca(ConexaoSqlClient objConexao, bool bReprecificar, string sCondicao_Anterior,
                                          List<string> avisos)
        {
            if (bReprecificar)
            {
                List<Mudanca_Preco> lstMudancas;
                // This pass runs with false, unlike the true in _Concluir_Ou_Perguntar. Every
                // change that carries a reason becomes a warning of the form "code: reason", for
                // example "P100: price list missing".
                Exception objErro = Reprecificar(new Opcoes_Reprecificacao { Lista = Opcoes_Reprecificacao.eLista.Sugerida, Manter_Desconto = true },
                                    false, out lstMudancas, objConexao);
                if (objErro != null) return objErro;

                foreach (Mudanca_Preco mp in lstMudancas.Where(x => !x.Motivo.IsNullOrWhiteSpace()))
                    avisos.Add(Item_Venda(mp.Item).Produto_Codigo.Trim() + ": " + mp.Motivo);
            }

            // Every item is flagged as edited, whether or not its price moved, because the branch
            // change touches the whole document.
            foreach (TItem objItem in Itens_Venda)
                _Marcar_Item_Editado(objItem);

            /*Com a condição trocada, as parcelas saem, salvo quando o parâmetro as mantém e a condição anterior não
             * era personalizada.*/
            if (!string.Equals(sCondicao_Anterior.Trim(), Condicao_Pagamento_ID_Venda.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                // Installments stay only if all three conditions hold: the parameter is on, no
                // custom condition is in use, and the previous condition was not empty. For
                // example, going from an empty condition to a new one always deletes them. The
                // chosen custom condition and its name are cleared in any case.
                bool bMantem_Parcelas = Troca_Condicao_Mantem_Parcelas && !_Personalizada() && sCondicao_Anterior.Trim() != string.Empty;

                myPersonalizada_Escolhida = null;
                Nome_Personalizada_Venda = string.Empty;
                
                if (!bMantem_Parcelas)
                    _Apagar_Parcelas();
            }

            // The installments are rebuilt from the items in every path, including the paths where
            // none were deleted.
            return _Refazer_Parcelas_Com_Itens(objConexao, avisos);
        }

        /// <summary>
        /// Descarta tudo o que vinha do cliente. Fica a entrega anterior, de propósito.
        /// </summary>
        private void _Limpar_Cliente(ConexaoSqlClient objConexao)
        {
            // The client is replaced by an object with an empty ID instead of null, so later reads
            // of Cliente_ID find an empty string.
            Cabecalho_Venda.Cliente = new BriveVan.Objetos.clsCliente((clsSessao)null) { ID = string.Empty };
            _Cliente_Trocado_Documento(string.Empty);
            Observacao_Cliente = string.Empty;
            // Only vendor slots 1 and 2 are cleared. Each lock is released before the continue, so
            // with a fixed device vendor slot 1 loses its lock but keeps its vendor.
            for (int i = 1; i <= 2; i++)
            {
                myVendedor_Travado[i] = false;
                /*Vendedor fixo do equipamento não cai com o cliente anterior.*/
                if ((Vendedor_Fixo_ID ?? string.Empty).Trim() != string.Empty && i == 1) continue;
                _Aplicar_Vendedor(objConexao, i, string.Empty);
            }

            _Tipo_Frete_Padrao(objConexao);
        }

        /// <summary>Avisos que o próprio cadastro do cliente pede, sem bloquear nada.</summary>
        private List<string> _Avisos_Cliente(ConexaoSqlClient objConexao, DataRow dr)
        {
            IVenda_Cabecalho objCAB = Cabecalho_Venda;
            List<string> avisos = new List<string>();
            bool bNovo = objCAB.ID == int.MinValue;

            // Any status other than "2" produces a warning that quotes the status code and its
            // description from the record.
            string sStatus = dr["cust_status"].ToString().Trim();
            if (sStatus != "2")
                avisos.Add("O cliente está com o status " + sStatus + " - " + dr["cust_status_desc"].ToString().Trim() + " no cadastro.");

            if (Convert.ToDecimal(dr["cheque_devolvido"]) > 0)
                avisos.Add("O cliente tem títulos pendentes na carteira de cheques devolvidos.");

            // The overdue check runs only when the record asks for it, an earliest due date
            // exists, and the client is not cntCLIENTE_CONSUMIDOR.
            if (Convert.ToBoolean(dr["atraso_conferir"]) && !dr["atraso_menor_vencimento"].Equals(DBNull.Value)
                && dr["cust_pkey"].ToString().Trim() != cntCLIENTE_CONSUMIDOR)
            {
                DateTime dHoje = Convert.ToDateTime(dr["data_servidor"]).Date;
                DateTime dAtraso = Convert.ToDateTime(dr["atraso_menor_vencimento"]).Date;
                // Days are counted against the server date, not the local clock. If the earliest
                // due date is seven days past and atraso_dias is 5, the warning appears; with 10
                // it does not. atraso_liberar_av picks which credit-release message is shown.
                if (dAtraso < dHoje && (dHoje - dAtraso).TotalDays >= Convert.ToInt32(dr["atraso_dias"]))
                    avisos.Add(Convert.ToBoolean(dr["atraso_liberar_av"])
                        ? "O cliente tem títulos a receber em atraso, e o pedido com parte a prazo vai precisar de liberação de crédito. Na venda à vista, não."
                        : "O cliente tem títulos a receber em atraso, e o pedido vai precisar de liberação de crédito.");
            }

            BriveVan.Objetos.clsConta_Bancaria objConta = new BriveVan.Objetos.clsConta_Bancaria(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            // The warning needs a credit account and a negative compensated balance, because the
            // sign is inverted. For example, -150.00 becomes 150.00 > 0 and the warning is added.
            if (objConta.Carregar_Conta_Credito(dr["cust_pkey"].ToString().Trim(), string.Empty) && -objConta.Pegar_Saldo_Compensado() > 0)
                avisos.Add("O cliente tem crédito disponível.");

            // The noun follows the count and the total uses the current culture's currency format.
            // For example, 3 and 450 give "3 cheques pré-datados, no total de" followed by 450 in
            // currency.
            int iPre = Convert.ToInt32(dr["predatado_qtde"]);
            if (iPre > 0)
                avisos.Add(string.Format("O cliente tem {0} {1}, no total de {2:C2}.",
                    iPre, iPre == 1 ? "cheque pré-datado" : "cheques pré-datados",
                    Convert.ToDecimal(dr["predatado_total"])));

            // The client-type warning and the DIFAL warning apply only to new documents. DIFAL
            // needs a final-consumer client whose state differs from the branch state and is not
            // "EX".
            if (bNovo && dr["cust_cuty_fkey"].ToString().Trim() != string.Empty)
            {
                string sTipo = _Aviso_Tipo_Cliente(dr);
                if (!sTipo.IsNullOrWhiteSpace()) avisos.Add(sTipo);
            }

            string sUF = dr["cust_stat"].ToString().Trim();
            if (bNovo && Convert.ToBoolean(dr["cust_consumidor_final"]) && sUF != dr["site_stat"].ToString().Trim() && sUF != "EX")
                avisos.Add("O cliente é não contribuinte de outro estado, e pode haver destaque de DIFAL conforme a legislação.");

            return avisos;
        }

        private bool _Cliente_Na_Carteira(ConexaoSqlClient objConexao, string sCliente_ID)
        {
            // An empty filter means no portfolio restriction applies, so every client is accepted
            // without querying the database.
            string sWHERE = Busca_Cliente_Complemento_WHERE_Documento();
            if (sWHERE == string.Empty)
                return true;

            // The client is in the portfolio when the count of matching rows under the same filter
            // used by the client search is above zero.
            DataSet ds = objConexao.Carregar_DataSet("SELECT COUNT(*) AS Qtde FROM Customer WHERE cust_pkey = '" + sCliente_ID.Replace("'", "''") + "' AND " + sWHERE);
            return Convert.ToInt32(ds.Tables[0].Rows[0]["Qtde"]) > 0;
        }

        /// <summary>
        /// Modo balcão da carteira: liga a restrição por vendedor no complemento da busca de clientes.
        /// </summary>
        public bool Carteira_Do_Balcao { get; set; }

        /// <summary>
        /// Vendedor que só vê os próprios clientes no balcão. Vendedores ativos com permissão de acesso aos outros
        /// vendedores veem todos os clientes; inativos nunca são liberados.
        /// </summary>
        public static bool Busca_Cliente_Restrita_Balcao(out string sVendedor_ID)
        {
            sVendedor_ID = string.Empty;
            clsVendedor objVendedor = GlobalUtil.Logon.Vendedor_Logado;
            // With no logged-in vendor or a blank ID, no restriction is applied and sVendedor_ID
            // stays empty.
            if (objVendedor == null || (objVendedor.ID ?? string.Empty).Trim() == string.Empty)
                return false;
            // The permission lifts the restriction only for active vendors. An inactive vendor
            // stays restricted even with the permission, and the returned ID is trimmed.
            if (!objVendedor.Inativo && objVendedor.Restricoes.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja)
                return false;

            sVendedor_ID = objVendedor.ID.Trim();
            return true;
        }

        /// <summary>
        /// Complemento de carteira do cliente, com a restrição por vendedor do balcão: o cliente aparece quando o
        /// vendedor logado consta em um dos quatro vendedores do cadastro, quando não tem vendedor ou quando é o
        /// consumidor.
        /// </summary>
        public string Busca_Cliente_Complemento_WHERE_Documento()
        {
            // Outside counter mode, the general filter for Documento_Restricao is used. In counter
            // mode, an unrestricted vendor gets an empty string, which callers treat as no filter.
            if (!Carteira_Do_Balcao)
                return Venda_Documento<TItem>.Busca_Cliente_Complemento_WHERE(Documento_Restricao);

            string sVendedor_ID;
            if (!Venda_Documento<TItem>.Busca_Cliente_Restrita_Balcao(out sVendedor_ID))
                return string.Empty;

            string s = sVendedor_ID.Replace("'", "''");
            // The clause is wrapped in parentheses so it can follow an AND. It accepts the fixed
            // client key, clients with a blank first vendor, and clients whose first to fourth
            // vendor is the logged-in vendor.
            return "(cust_pkey = '01000000' OR ISNULL(RTRIM(cust_sell_fkey), '') = '' OR cust_sell_fkey = '" + s + "' OR cust_sell2_fkey = '" + s +
                "' OR cust_sell3_fkey = '" + s + "' OR cust_sell4_fkey = '" + s + "')";
        }

        /// <summary>A entrega zera com a troca de cliente: nada do cliente anterior vale para o próximo.</summary>
        protected void _Limpar_Entrega()
        {
            IVenda_Cabecalho objCAB = Cabecalho_Venda;
            // Every delivery field is reset, including the XML-sending flag, so no address part or
            // recipient from the previous client is left behind.
            objCAB.Entrega_Endereco_Identificacao = string.Empty;
            objCAB.Entrega_Endereco_CPF_CNPJ = string.Empty;
            objCAB.Entrega_Endereco_Envia_XML = false;
            objCAB.Entrega_Endereco_Logradouro = string.Empty;
            objCAB.Entrega_Endereco_Numero = string.Empty;
            objCAB.Entrega_Endereco_Compplemento = string.Empty;
            objCAB.Entrega_Endereco_CEP = string.Empty;
            objCAB.Entrega_Endereco_Bairro = string.Empty;
            objCAB.Entrega_Endereco_Cidade = string.Empty;
            objCAB.Entrega_Endereco_UF = string.Empty;
            objCAB.Entrega_Endereco_Pais = string.Empty;
        }

        /// <summary>sp_Negocios_Orcamento_Cliente_Dados: os dados do cliente para o documento.</summary>
        private static DataRow _Dados_Cliente(ConexaoSqlClient objConexao, string sCliente_ID, string sFilial_ID,
                                              string sAcpo_Devolvido, string sTipo_Movimento_ID)
        {
            // Parameters are sent as Char. The branch is trimmed here, while the client ID is
            // expected trimmed by the caller.
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Cliente_Dados");
            sp.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID, false);
            sp.Adicionar_Parametro("@site", SqlDbType.Char, sFilial_ID.Trim(), false);
            // A blank return key or movement type is sent as DBNull rather than as an empty
            // string.
            sp.Adicionar_Parametro("@acpo_devolvido", SqlDbType.Char, !sAcpo_Devolvido.IsNullOrWhiteSpace() ? sAcpo_Devolvido.Trim() : (object)DBNull.Value, false);
            sp.Adicionar_Parametro("@moty_pkey", SqlDbType.Char, !sTipo_Movimento_ID.IsNullOrWhiteSpace() ? sTipo_Movimento_ID.Trim() : (object)DBNull.Value, false);
            objConexao.Carregar_Stored_Procedure(sp);

            DataTable dt = sp.Retorno_DataSet.Tables[0];
            // Only the first row of the first table is used, and an empty result gives null, which
            // callers check before reading columns.
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }
        #endregion

        // *******************************************************************************************************************************
        //                                          TROCA DE CLIENTE: FOTO E COMPARAÇÃO DO CABEÇALHO
        #region "Troca de cliente"

        /// <summary>
        /// Fotografa os campos declarados no tipo do cabeçalho, públicos ou não.
        /// </summary>
        protected Dictionary<System.Reflection.FieldInfo, object> _Foto_Cabecalho()
        {
            // The field list is computed once per runtime header type and reused. DeclaredOnly
            // leaves out fields inherited from base types, so those are neither captured nor
            // restored.
            object objDocumento = Cabecalho_Venda;
            return Venda_Documento<TItem>.myCampos_Cabecalho
                .GetOrAdd(objDocumento.GetType(), t => t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                .ToDictionary(f => f, f => f.GetValue(objDocumento));
        }

        private void _Restaurar_Cabecalho(Dictionary<System.Reflection.FieldInfo, object> foto)
        {
            object objDocumento = Cabecalho_Venda;
            // Every captured field is written back, including those unchanged since the snapshot.
            // Reference fields get back the exact object that was held then.
            foreach (KeyValuePair<System.Reflection.FieldInfo, object> kv in foto)
                kv.Key.SetValue(objDocumento, kv.Value);
        }

        /// <summary>Mudou algum campo simples do cabeçalho desde a foto?</summary>
        protected bool _Mudou(Dictionary<System.Reflection.FieldInfo, object> antes)
        {
            object objDocumento = Cabecalho_Venda;
            foreach (KeyValuePair<System.Reflection.FieldInfo, object> kv in antes)
            {
                // Nullable fields are compared by their underlying type. Only primitives, strings,
                // decimals and DateTime values count, so a change that only replaces an object
                // reference is not reported.
                Type tipo = Nullable.GetUnderlyingType(kv.Key.FieldType) ?? kv.Key.FieldType;
                // object.Equals compares boxed values by value, so 10m against 10m counts as
                // unchanged even though the boxes differ.
                if ((tipo.IsPrimitive || tipo == typeof(string) || tipo == typeof(decimal) || tipo == typeof(DateTime)) &&
                    !Equals(kv.Value, kv.Key.GetValue(objDocumento)))
                    return true;
            }

            return false;
        }
        #endregion

        // *******************************************************************************************************************************
        //                                                    MOTOR DE VALIDAÇÃO
        #region "Motor de validação"

        /// <summary>
        /// Ponto de extensão do motor de validação compartilhado: cada documento ajusta o que lhe compete.
        /// </summary>
        private protected virtual void _Ajustar_Motor(ConexaoSqlClient objConexao, Orcamento_Pedido_Validacoes motor)
        { }

        /// <summary>
        /// Erro das restrições pendentes do documento.
        /// </summary>
        protected virtual Venda_Restricoes_Exception _Nova_Restricoes_Exception(List<clsRestricoes_Item> pendentes)
        {
            // Subclasses can override this to return their own restriction exception built from
            // the same pending list.
            return new Venda_Restricoes_Exception(pendentes);
        }

        /// <summary>
        /// Separa as restrições que ainda pendem: uma validação só deixa de pender quando há uma autorização com a
        /// mesma descrição e diretiva.
        /// </summary>
        protected Exception _Conferir_Restricoes(List<clsRestricoes_Item> restricoes, List<clsRestricoes_Item> autorizacoes)
        {
            List<clsRestricoes_Item> pendentes = new List<clsRestricoes_Item>();
            // Only restrictions that require authorization can be cleared, and only by an
            // authorization that also requires authorization and has the same description and
            // directive, with null treated as an empty directive. Blocked items always stay
            // pending, and with null authorizations everything stays pending.
            foreach (clsRestricoes_Item restricao in restricoes)
                if (restricao.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao && autorizacoes != null &&
                    autorizacoes.Any(a => a.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao &&
                                          a.Descricao == restricao.Descricao && (a.Diretiva ?? string.Empty) == (restricao.Diretiva ?? string.Empty)))
                    continue;
                else
                    pendentes.Add(restricao);

            // With nothing pending the result is null. Otherwise the result comes from the
            // overridable factory.
            return pendentes.Count == 0 ? null : _Nova_Restricoes_Exception(pendentes);
        }

        /// <summary>Desconto máximo por item conforme o vendedor, repassado ao motor.</summary>
        public bool Desconto_Maximo_Item_Do_Vendedor { get; set; }

        /// <summary>
        /// Tipo de pagamento definido no fechamento, repassado ao motor.
        /// </summary>
        public bool Tipo_Pagamento_No_Fechamento { get; set; }
        #endregion

        // *******************************************************************************************************************************
        //                                                       RESTRIÇÕES
        #region "Restrições"

        /// <summary>
        /// Monta o motor de validação compartilhado por orçamento e pedido.
        /// </summary>
        private protected Orcamento_Pedido_Validacoes _Montar_Motor(ConexaoSqlClient objConexao,
            Orcamento_Pedido_Validacoes.eTipoDoc tipo, bool bDocumento_Novo)
        {
            IVenda_Cabecalho objCAB = Cabecalho_Venda;
            Orcamento_Pedido_Validacoes motor = new Orcamento_Pedido_Validacoes(GlobalUtil.Sessao.Sessao_Atual);
            motor.Tipo_Documento = tipo;
            // The engine gets the full header and item set, with the custom condition text next to
            // the condition ID.
            motor.Documento_Completo = true;
            motor.Numero = objCAB.Numero.Trim();
            motor.Filial_ID = objCAB.Filial_ID;
            motor.Cust_Pkey = objCAB.Cliente_ID;
            motor.Moty_Pkey = objCAB.Tipo_Movimento_ID;
            motor.Vendedor_1_ID = objCAB.Vendedor_1_ID;
            motor.Serie_ID = objCAB.Serie_Fiscal_ID;
            motor.Condicao_Pagamento_ID = objCAB.Condicao_Pagamento_ID;
            motor.Condicao_Pagamento_Personalizada = Condicao_Pagamento_Personalizada_Texto;
            motor.Conta_Fluxo_Caixa_ID = objCAB.Conta_Fluxo_Caixa_ID;
            motor.Carr_Pkey = objCAB.Transportadora_ID;
            motor.Redespacho_carr_fkey = objCAB.Redespacho_ID;
            motor.Cana_Pkey = objCAB.CRM_Canal_Relacionamento_ID;
            motor.Referencia_Cliente = objCAB.Referencia_Cliente;
            motor.Tipo_Frete = objCAB.SPED_Tipo_Frete_Sigla;
            // int.MinValue marks an empty transport profile, so it is sent as an empty string; any
            // other value is sent as its decimal text.
            motor.ptran_id = objCAB.Perfil_Transporte_ID == int.MinValue ? string.Empty : objCAB.Perfil_Transporte_ID.ToString();
            motor.Valor_Total = objCAB.Valor_Total;
            motor.ISS_Retido = myISS_Retido;
            motor.Entrega_Logradouro = objCAB.Entrega_Endereco_Logradouro;
            motor.Entrega_Numero = objCAB.Entrega_Endereco_Numero;
            motor.Entrega_Cidade = objCAB.Entrega_Endereco_Cidade;
            motor.Entrega_UF = objCAB.Entrega_Endereco_UF;
            motor.Entrega_Pais = objCAB.Entrega_Endereco_Pais;

            /*Em documento novo todo preço conta como alterado.*/
            motor.Itens = Itens_Venda.Select(i => new Orcamento_Pedido_Validacoes.Item_Validacao
            {
                Produto_ID = Item_Venda(i).Produto_ID,
                Produto_Codigo = Item_Venda(i).Produto_Codigo,
                Quantidade = Item_Venda(i).Quantidade,
                Unitario = Venda_Preco_Liquido.Liquido(Item_Venda(i).Unitario, Item_Venda(i).Fator_Liquidez),
                Preco_Original = Item_Venda(i).Preco_Original,
                Preco_Alterado = bDocumento_Novo || Item_Preco_Alterado(i)
            }).ToList();
            motor.Desconto_Cabecalho = objCAB.Desconto_Valor;
            motor.Desconto_Maximo_Item_Parametro = Desconto_Maximo_Item_Parametro;
            motor.Desconto_Maximo_Item_Do_Vendedor = Desconto_Maximo_Item_Do_Vendedor;
            motor.Tipo_Pagamento_No_Fechamento = Tipo_Pagamento_No_Fechamento;

            // The saved discount is loaded only for an existing document with a real ID, so a new
            // document is validated only against the current values.
            if (!bDocumento_Novo && objCAB.ID != int.MinValue)
                _Carregar_Desconto_Gravado(objConexao, motor);

            // The installments are passed with their expected value, day count and payment type,
            // as they stand right now.
            motor.Duplicatas = _Parcelas_Atuais()
                .Select(d => new Orcamento_Pedido_Validacoes.Duplicata_Validacao { Valor = d.Valor_Previsto, Dias = d.Dias, Tipo_Pagamento_ID = d.Tipo_Pagamento_ID }).ToList();

            // The hook runs last, so a subclass can override any value set above.
            _Ajustar_Motor(objConexao, motor);
            return motor;
        }

        /// <summary>
        /// Produtos inativos: bloqueiam o documento ou só geram alerta, conforme o parâmetro.
        /// </summary>
        protected void _Conferir_Inativos(ConexaoSqlClient objConexao, List<clsRestricoes_Item> restricoes, List<string> alertas)
        {
            // The parameter is read once, and then each distinct non-blank product ID is checked
            // once, even if several items share it.
            bool bSoAlerta = Inativo_So_Alerta(objConexao);
            foreach (string sProduto in Itens_Venda.Select(i => Item_Venda(i).Produto_ID).Where(p => !p.IsNullOrWhiteSpace()).Distinct())
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Orcamento_Produto_Inativo");
                sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto, false);
                objConexao.Carregar_Stored_Procedure(sp);
                // A procedure that returns no row means the product is not inactive and nothing is
                // reported. Otherwise the parameter decides between a warning and a Nao_Permitido
                // restriction.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    continue;

                DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];
                string sDescricao = dr["prod_bar__code"].ToString().Trim() + " - " + dr["prod_desc"].ToString().Trim();
                if (bSoAlerta)
                    alertas.Add(Mensagem_Inativo(sDescricao, true));
                else
                    Venda_Documento<TItem>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido, Mensagem_Inativo(sDescricao, false), "");
            }
        }

        /// <summary>
        /// Regras ligadas por parâmetro: contato do cliente, quantidade positiva, referência do cliente repetida e
        /// ficha técnica.
        /// </summary>
        /// <param name="sOrigem_Pkey">
        /// Documento que gerou o atual, excluído da conferência da referência do cliente.
        /// </param>
        protected void _Conferir_Regras_Configuraveis(ConexaoSqlClient objConexao, bool bOrcamento,
                                                      List<clsRestricoes_Item> restricoes, List<string> alertas,
                                                      string sOrigem_Pkey = null)
        {
            IVenda_Cabecalho objCAB = Cabecalho_Venda;
            string sDocumento = bOrcamento ? "Orçamento" : "Pedido";

            // The orcamento and the pedido each use their own parameter for the required contact,
            // and a blank contact blocks the document.
            if (_Parametro_Ativo(objConexao, bOrcamento ? cntERP_VENDAS_ORC_CONTATO_OBRG : cntERP_VENDAS_PV_CONTATO_OBRG)
                && objCAB.Contato_Cliente.IsNullOrWhiteSpace())
                Venda_Documento<TItem>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                    "O contato do cliente no " + sDocumento + " é obrigatório.", "");

            // Each item with a quantity of zero or less adds its own blocking restriction, with
            // the quantity shown to two decimals.
            if (_Parametro_Ativo(objConexao, cntERP_VENDAS_QUANTIDADE_POSITIVA))
                foreach (TItem item in Itens_Venda.Where(i => Item_Venda(i).Quantidade <= 0))
                    Venda_Documento<TItem>.Adicionar_Restricao(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        string.Format("O item {0} está com quantidade {1:N2}. A quantidade precisa ser maior que zero.", Item_Venda(item).Produto_Codigo.Trim(), Item_Venda(item).Quantidade), "");

            if (_Parametro_Ativo(objConexao, cntERP_VENDAS_REFCLI_REPETIDA_AVISO) && !objCAB.Referencia_Cliente.IsNullOrWhiteSpace())
            {
                string sReferencia = objCAB.Referencia_Cliente.Trim().Replace("'", "''");
                // The current document is excluded from the count so it does not match itself. The
                // source document is excluded only for orcamentos; for pedidos sOrigem_Pkey is
                // ignored.
                string sExcluir = objCAB.Pkey.IsNullOrWhiteSpace() ? string.Empty : objCAB.Pkey.Trim().Replace("'", "''");
                string sOrigem = sOrigem_Pkey.IsNullOrWhiteSpace() ? string.Empty : sOrigem_Pkey.Trim().Replace("'", "''");
                string sSQL = bOrcamento
                    ? "SELECT COUNT(*) FROM Sell_Order_Budget WHERE sebu_orca_refe = '" + sReferencia + "'" +
                      (sExcluir == string.Empty ? string.Empty : " AND sebu_pkey <> '" + sExcluir + "'") +
                      (sOrigem == string.Empty ? string.Empty : " AND sebu_pkey <> '" + sOrigem + "'")
                    : "SELECT COUNT(*) FROM Sell_Order WHERE selo_pedi_refe = '" + sReferencia + "'" +
                      (sExcluir == string.Empty ? string.Empty : " AND selo_pkey <> '" + sExcluir + "'");
                // A repeated reference only produces a warning and never blocks.
                if (Convert.ToInt32(objConexao.Pegar_Campo(sSQL, null)) > 0)
                    alertas.Add("Esta referência do cliente já foi citada em outro " + sDocumento.ToLower() + ".");
            }

            if (_Parametro_Ativo(objConexao, cntSEBU_SELO_FICHA_TECNICA))
                _Conferir_Ficha_Tecnica(objConexao, restricoes);
        }
        #endregion

        // *******************************************************************************************************************************
        //                                                    RECARGA DO CLIENTE
        #region "Recarga do cliente"

        protected void _Registrar_Produtos_Conhecidos()
        {
            // A new table replaces the old one, so products registered earlier are forgotten. The
            // keys are the item instances themselves, compared by reference, and the table does
            // not keep them alive.
            myProduto_Conhecido = new ConditionalWeakTable<TItem, string>();
            foreach (TItem objItem in Itens_Venda)
                myProduto_Conhecido.Add(objItem, (Item_Venda(objItem).Produto_ID ?? string.Empty).Trim());
        }

        /// <summary>Item desconhecido ou com produto diferente do registrado conta como incluído ou trocado.</summary>
        private bool _Produto_Incluido_Ou_Trocado(TItem item)
        {
            string sConhecido;
            // An item not registered at the last _Registrar_Produtos_Conhecidos call counts as
            // added.
            if (!myProduto_Conhecido.TryGetValue(item, out sConhecido))
                return true;

            // The comparison trims and ignores case, so "ABC" registered and "abc " now count as
            // the same product.
            return !string.Equals(sConhecido, (Item_Venda(item).Produto_ID ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }
        #endregion

    }
}
