/*
 * Binds the sales order editing controls to the order object and fills them from it. Ligar_Edicao
 * subscribes each field's change or leave event, and each handler pushes the new value into
 * myPedido through Aplicar, Alterar or Aplicar_Com_Avisos. Novo and Carregar set myPedido and call
 * _Carregar, which copies the order header into the controls, loads origin quote, sessions and
 * totals over a database connection, and runs validation. The myCarregando flag is raised for the
 * whole load so that handlers guarding on it ignore the events the load itself raises.
 * Atualizar_Totais recomputes and shows totals on demand.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda;

public partial class uscPedido_Venda_Geral_AZ : XtraUserControl
{
    #region | Métodos |

    /// <summary>
    /// Subscribes every editing event; since += adds a handler, calling this more than once would
    /// make each edit run its handler repeatedly. Each handler reads the control's value into a
    /// local before passing it to the order.
    /// </summary>
    private void Ligar_Edicao()
    {
        caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            .CALTARIX_Controle_SearchLookUpEdit
            .EditValueChanged += (_, _) =>
            {
                // A cleared lookup yields an empty key instead of null, so Definir_Tipo_Movimento
                // always receives a string.
                var sMovimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty;
                Aplicar_Com_Avisos((out List<string> avisos) => myPedido.Definir_Tipo_Movimento(sMovimento, out avisos, null), true);
            };

        comboBoxEdit_Serie
            .SelectedIndexChanged += (_, _) =>
            {
                var sSerie = Chave(comboBoxEdit_Serie);
                // An empty key from the combo clears the series to null; otherwise a series object
                // carrying only the ID is assigned.
                Alterar(p => p.Serie_Fiscal = sSerie == string.Empty ? null : new clsSerie_Fiscal(null) { ID = sSerie });
            };

        dateEdit_Emissao
            .EditValueChanged += (_, _) =>
            {
                var dEmissao = dateEdit_Emissao.DateTime;
                Aplicar(() => myPedido.Definir_Emissao(dEmissao), false);
            };

        dateEdit_Faturamento_Programado
            .EditValueChanged += (_, _) =>
            {
                // A cleared date is stored as DateTime.MinValue, and a set date keeps only its
                // date part, so 14:30 on a day becomes midnight of that day.
                var dProgramado = dateEdit_Faturamento_Programado.EditValue == null ? DateTime.MinValue : dateEdit_Faturamento_Programado.DateTime.Date;
                Alterar(p => p.Data_Faturamento_Programado = dProgramado);
            };

        // Each loop iteration gets its own iVendedor and filtro, so each of the three handlers
        // reports its own slot number (1, 2 or 3) to Definir_Vendedor.
        foreach (var (iVendedor, filtro) in new[]
        {
            (1, caltarixFiltro_Vendedor_searchLookUpEdit_01),
            (2, caltarixFiltro_Vendedor_searchLookUpEdit_02),
            (3, caltarixFiltro_Vendedor_searchLookUpEdit_03)
        })
        {
            filtro.CALTARIX_Controle_SearchLookUpEdit
                .EditValueChanged += (_, _) =>
                {
                    // No salesperson selected maps to an empty string; otherwise the trimmed ID is
                    // used.
                    var sVendedor = filtro.CALTARIX_Vendedor == null ? string.Empty : filtro.CALTARIX_Vendedor.ID.Trim();
                    Aplicar(() => myPedido.Definir_Vendedor(iVendedor, sVendedor), false);
                };
        }

        // The contact memo is committed only when focus leaves it, not on every keystroke.
        memoEdit_Contato
            .Leave += (_, _) =>
            {
                var sContato = memoEdit_Contato.Text;
                Alterar(p => p.Contato_Cliente = sContato);
            };

        comboBoxEdit_Tipo
            .SelectedIndexChanged += (_, _) =>
            {
                var sTipo = Chave(comboBoxEdit_Tipo);

                Alterar(p => p.Tipo_Pedido_Venda = sTipo == string.Empty ? null : new clsTipo_Pedido_Venda(null) { ID = sTipo });
            };

        comboBoxEdit_Canal
            .SelectedIndexChanged += (_, _) =>
            {
                var sCanal = Chave(comboBoxEdit_Canal);
                Alterar(p => p.CRM_Canal_Relacionamento = sCanal == string.Empty ? null : new clsCRM_Canal(null) { ID = sCanal });
            };

        // The three local-currency value fields share one Leave handler that compares all three at
        // once.
        foreach (var edtValor in new[]
        {
            textEdit_Frete, textEdit_Seguro, textEdit_DA
        })
        {
            edtValor
                .Leave += (_, _) =>
                {
                    // These fields are ignored while the order is linked to a foreign currency;
                    // the foreign-currency fields below handle that case instead.
                    if (myPedido == null || myPedido.Moeda_Ligada) return;
                    IVenda_Cabecalho iPedido = myPedido.Cabecalho.Pedido;
                    // Nothing is applied when all three values match the header, e.g. leaving the
                    // freight field without changing 100.00 does not call Aplicar_Com_Avisos.
                    if (Valor(textEdit_Frete) == iPedido.Valor_Frete &&
                        Valor(textEdit_Seguro) == iPedido.Valor_Seguro &&
                        Valor(textEdit_DA) == iPedido.Valor_Despesas_Acessorias) return;
                    Aplicar_Com_Avisos(dtx, true);
                };
        }

        textEdit_Desconto
            .Leave += (_, _) =>
            {
                // The discount is reapplied only when the typed value differs from the header's
                // Desconto_Valor, whatever the currency state.
                if (myPedido == null || Valor(textEdit_Desconto) == ((IVenda_Cabecalho)myPedido.Cabecalho.Pedido).Desconto_Valor) return;
                Aplicar_Com_Avisos(dtz, true);
            };

        foreach (var edtValorME in new[]
        {
            textEdit_EX_Frete, textEdit_EX_Seguro, textEdit_EX_DA
        })
        {
            edtValorME
                .Leave += (_, _) =>
                {
                    // Mirror of the local-currency handler: these run only while the order is
                    // linked to a foreign currency.
                    if (myPedido == null || !myPedido.Moeda_Ligada) return;
                    IVenda_Cabecalho iPedido = myPedido.Cabecalho.Pedido;
                    if (Valor(textEdit_EX_Frete) == iPedido.Frete_Valor_Moeda_Estrangeira &&
                        Valor(textEdit_EX_Seguro) == iPedido.Seguro_Valor_Moeda_Estrangeira &&
                        Valor(textEdit_EX_DA) == iPedido.Despesa_Acessoria_Valor_Moeda_Estrangeira) return;
                    Aplicar_Com_Avisos(dub, true);
                };
        }

        comboBoxEdit_Moeda
            .SelectedIndexChanged += (_, _) =>
            {
                // Both the currency combo and the exchange-rate field funnel into Aplicar_Moeda,
                // which decides whether anything actually changed.
                Aplicar_Moeda();
            };

        textEdit_EX_Cotacao
            .Leave += (_, _) =>
            {
                Aplicar_Moeda();
            };

        // The extra bindings are attached last, after all the common ones.
        Ligar_Edicao_AZ();
    }

    /// <summary>
    /// Carrega os contatos do cliente na combo "Contato Cliente".
    /// Faz cache pelo Cliente_ID para não recarregar a cada interação;
    /// retorna imediatamente se o cliente atual já é o carregado.
    /// </summary>
    private void Carregar_Contatos_Cliente_AZ(clsPedido_Venda pedido)
    {
        // The trimmed client ID is the cache key, so a client ID of "C01 " matches a cached "C01"
        // and returns without touching the combo.
        var sCliente = ((IVenda_Cabecalho)pedido).Cliente_ID.Trim();
        if (sCliente == myContatos_Cliente_ID) return;

        // The cache key is updated before clearing, so an empty client is also remembered and a
        // second call with it returns at the check above.
        myContatos_Cliente_ID = sCliente;

        comboBoxEdit_Contato_Cliente.Properties.Items.Clear();

        // With no client the combo stays empty and no connection is opened.
        if (sCliente == string.Empty) return;

        ConexaoSqlClient objConexao = null;
        try
        {
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            comboBoxEdit_Contato_Cliente.CALTARIX_Carregar_Contato_Clientes(objConexao, ((IVenda_Cabecalho)pedido).Cliente);
            // After loading, nothing is preselected, so picking a contact is always an explicit
            // user action.
            comboBoxEdit_Contato_Cliente.SelectedIndex = -1;
        }
        finally
        {
            // The connection is closed only if it was created and is still open, even when loading
            // the contacts throws.
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                objConexao.Fechar();
        }
    }

    /// <summary>
    /// Ligações adicionais específicas da AZ.
    /// </summary>
    private void Ligar_Edicao_AZ()
    {
        caltarixFiltro_Vendedor_searchLookUpEdit_Emitente
            .CALTARIX_Controle_SearchLookUpEdit
            .EditValueChanged += (_, _) =>
            {
                var vEmitente = caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Vendedor;
                Alterar(p => p.Vendedor_Emitente = vEmitente);
            };

        dateEdit_Solicitacao
            .EditValueChanged += (_, _) =>
            {
                var dSolicitacao = dateEdit_Solicitacao.EditValue == null ? DateTime.MinValue : dateEdit_Solicitacao.DateTime.Date;
                Alterar(p => p.Data_Solicitacao = dSolicitacao);
            };

        caltarixFiltro_Funcionario_Administrador
            .CALTARIX_Controle_SearchLookUpEdit
            .EditValueChanged += (_, _) =>
            {
                // If no employee is selected, the null-conditional makes the whole expression null
                // and an empty ID is stored.
                var sAdministrador = caltarixFiltro_Funcionario_Administrador.Funcionario?.ID.Trim() ?? string.Empty;
                Alterar(p => p.Funcionario_Administrativo_ID = sAdministrador);
            };

        caltarixFiltro_Cliente_Final_Persistencia_Single
            .CALTARIX_Controle_CALTARIXPersistencia_Single
            .CALTARIX_Carregou += (_, _) =>
            {
                var cLiente = caltarixFiltro_Cliente_Final_Persistencia_Single.CALTARIX_Cliente;
                // A load that yields no client leaves the order's final client unchanged.
                if (cLiente != null)
                    Alterar(p => p.Cliente_Final_Indireto = cLiente);
            };

        caltarixFiltro_Cliente_Final_Persistencia_Single
            .CALTARIX_Controle_CALTARIXPersistencia_Single
            .CALTARIX_Descarregou += (_, _) =>
            {
                // Unloading replaces the final client with an object whose ID is empty rather than
                // with null.
                Alterar(p => p.Cliente_Final_Indireto = new clsCliente(Util.Sessao.Sessao_Atual) { ID = string.Empty });
            };

        // Ao selecionar um contato, o nome dele é anexado ao memo "Contato" do pedido (em linha nova,
        // se já existir texto) e a combo volta a ficar vazia.
        comboBoxEdit_Contato_Cliente
            .SelectedIndexChanged += (_, _) =>
            {
                // Index -1 is the reset made below; the myCarregando check stops that reset, and
                // loads, from re-entering this handler.
                if (myCarregando || myPedido == null || comboBoxEdit_Contato_Cliente.SelectedIndex < 0) return;
                var sNome = comboBoxEdit_Contato_Cliente.Text.Trim();
                if (sNome == string.Empty) return;

                var sAtual = memoEdit_Contato.Text.TrimEnd();
                // For example, memo "Ana" plus selected "Bruno" becomes "Ana" and "Bruno" on two
                // lines; trailing blanks and newlines of the old text are dropped first.
                memoEdit_Contato.Text = sAtual == string.Empty
                    ? sNome
                    : sAtual + Environment.NewLine + sNome;

                // Setting the memo text in code does not raise its Leave event, so the new text is
                // pushed to the order here.
                var sNovo = memoEdit_Contato.Text;
                Alterar(p => p.Contato_Cliente = sNovo);

                // The flag is raised only around the reset so that the SelectedIndexChanged it
                // raises returns at the guard above.
                myCarregando = true;
                comboBoxEdit_Contato_Cliente.SelectedIndex = -1;
                myCarregando = false;
            };
    }

    private void Aplicar_Moeda()
    {
        // Currency is applied only for export orders and never while the form is being filled.
        if (myCarregando || myPedido == null || !checkEdit_Exportacao.Checked) return;
        var sMoeda = Chave(comboBoxEdit_Moeda);
        var dCotacao = Valor(textEdit_EX_Cotacao);
        // An incomplete choice, such as a currency with a rate of 0, is ignored until both are
        // valid.
        if (sMoeda == string.Empty || dCotacao <= 0) return;

        // Skips the call when the order is already linked to the same currency (compared trimmed)
        // at the same rate, e.g. leaving the rate field with an unchanged value.
        if (myPedido.Moeda_Ligada &&
            sMoeda == ((IVenda_Cabecalho)myPedido.Cabecalho.Pedido).Moeda_Estrangeira_ID.Trim() &&
            dCotacao == myPedido.Cotacao) return;

        Aplicar(() => myPedido.Definir_Moeda(sMoeda, dCotacao), true);
    }

    #endregion //| Métodos |

    #region | Objetos no Pedido |

    /// <summary>
    /// Shows a new order; unlike Carregar, any exception from the load propagates to the caller.
    /// </summary>
    public void Novo(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
    {
        myPedido = pedido;

        var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        // The code field is editable for new orders only when the parameter under this key has the
        // value "1".
        var bLiberado = clsParametro.Pegar(objConexao, "BUYO_ALLOW_DOC_EDIT", "").Valor == "1";
        objConexao.Fechar();

        // The code field is cleared and unlocked after the load because _Carregar fills it with
        // the number and makes it read-only.
        _Carregar();

        textEdit_Codigo.Text = string.Empty;
        textEdit_Codigo.ReadOnly = !bLiberado;
    }

    /// <summary>
    /// Reports failure by returning the exception instead of throwing; null means the order loaded.
    /// </summary>
    public Exception Carregar(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
    {
        try
        {
            myPedido = pedido;

            myCarregando = true;
            _Carregar();
            myCarregando = false;

            return null;
        }
        catch (Exception ex)
        {
            return ex;
        }
    }

    /// <summary>
    /// The order of steps matters: the branch must be set, and its series and movement types
    /// loaded, before those combos are positioned on the order's values.
    /// </summary>
    private void _Carregar()
    {
        // The finally block lowers myCarregando even when a step throws, so the handlers are not
        // left disabled.
        myCarregando = true;

        try
        {
            var iPedido = myPedido.Cabecalho.Pedido;
            IVenda_Cabecalho iPedById = iPedido;

            textEdit_Codigo.Text = iPedById.Numero;
            textEdit_Codigo.ReadOnly = true;

            // Filial
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null ||
                caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim() != iPedById.Filial_ID.Trim())
            {
                // The series and movement-type lists depend on the branch, so they are reloaded
                // only when the branch actually changes.
                caltarixFiltro_Filial_searchLookUpEdit.Filial = iPedById.Filial;
                Carregar_Serie();
                Carregar_Tipo_Movimento();
            }
            // In editable mode the branch can no longer be changed once the order's ID differs
            // from int.MinValue.
            if (myEditavel)
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = iPedById.ID != int.MinValue;

            // Dados
            dateEdit_Emissao.DateTime = iPedById.Data_Emissao;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = iPedById.Tipo_Movimento;
            comboBoxEdit_Serie.CALTARIX_Posicionar_Item(iPedById.Serie_Fiscal_ID);

            // Cliente
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = iPedById.Cliente_ID.IsNullOrWhiteSpace() ? null : iPedById.Cliente;
            simpleButton_Cliente_Detalhar.Enabled = !iPedById.Cliente_ID.IsNullOrWhiteSpace();
            simpleButton_Central.Enabled = !iPedById.Cliente_ID.IsNullOrWhiteSpace();
            simpleButton_Limite.Enabled = !iPedById.Cliente_ID.IsNullOrWhiteSpace();
            // The order's own observation wins when it is filled or there is no client; otherwise
            // the client's general observations are shown.
            if (!myPedido.Observacao_Cliente.IsNullOrWhiteSpace() || iPedById.Cliente_ID.IsNullOrWhiteSpace())
                memoEdit_Observacoes.Text = myPedido.Observacao_Cliente;
            else
                memoEdit_Observacoes.Text = iPedById.Cliente.Observacoes_Gerais;

            caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Vendedor = iPedById.Vendedor_1;
            caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Vendedor = iPedById.Vendedor_2;
            caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Vendedor = iPedById.Vendedor_3;
            caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Vendedor = iPedido.Vendedor_Emitente;

            // Any date in year 1900 or earlier, DateTime.MinValue included, is shown as an empty
            // date.
            if (iPedido.Data_Solicitacao == DateTime.MinValue || iPedido.Data_Solicitacao.Year <= 1900)
                dateEdit_Solicitacao.EditValue = null;
            else
                dateEdit_Solicitacao.DateTime = iPedido.Data_Solicitacao;

            caltarixFiltro_Cliente_Final_Persistencia_Single.CALTARIX_Cliente = iPedido.Cliente_Final_Indireto_ID.IsNullOrWhiteSpace() ? null : iPedido.Cliente_Final_Indireto;
            caltarixFiltro_Funcionario_Administrador.Funcionario = iPedido.Funcionario_Administrativo_ID.IsNullOrWhiteSpace() ? null : new clsFuncionario(Util.Sessao.Sessao_Atual) { ID = iPedido.Funcionario_Administrativo_ID.Trim() };

            // Contacts are reloaded only when the client differs from the last one loaded, through
            // the cache in Carregar_Contatos_Cliente_AZ.
            Carregar_Contatos_Cliente_AZ(iPedido);

            // Controle de modelo
            if (myEditavel)
            {
                // Only the first two salesperson lookups are locked here, by the order's
                // Vendedor_Travado result for each slot.
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myPedido.Vendedor_Travado(1);
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myPedido.Vendedor_Travado(2);
            }
            memoEdit_Contato.Text = iPedById.Contato_Cliente;
            // A blank type or channel selects the combo's first item instead of leaving it empty.
            if (!iPedById.Tipo_Pedido_Venda_ID.IsNullOrWhiteSpace()) comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(iPedById.Tipo_Pedido_Venda_ID);
            else comboBoxEdit_Tipo.SelectedIndex = 0;
            if (!iPedById.CRM_Canal_Relacionamento_ID.IsNullOrWhiteSpace()) comboBoxEdit_Canal.CALTARIX_Posicionar_Item(iPedById.CRM_Canal_Relacionamento_ID);
            else comboBoxEdit_Canal.SelectedIndex = 0;
            if (iPedido.Data_Faturamento_Programado == DateTime.MinValue || iPedido.Data_Faturamento_Programado.Year <= 1900)
                dateEdit_Faturamento_Programado.EditValue = null;
            else
                dateEdit_Faturamento_Programado.DateTime = iPedido.Data_Faturamento_Programado;

            // Aba Moeda
            if (!iPedById.Moeda_Estrangeira_ID.IsNullOrWhiteSpace())
            {
                // A foreign currency on the header turns on export mode and fills the rate and the
                // three foreign-currency values.
                checkEdit_Exportacao.Checked = true;
                comboBoxEdit_Moeda.CALTARIX_Posicionar_Item(iPedById.Moeda_Estrangeira_ID);
                textEdit_EX_Cotacao.EditValue = myPedido.Cotacao;
                textEdit_EX_Frete.EditValue = iPedById.Frete_Valor_Moeda_Estrangeira;
                textEdit_EX_Seguro.EditValue = iPedById.Seguro_Valor_Moeda_Estrangeira;
                textEdit_EX_DA.EditValue = iPedById.Despesa_Acessoria_Valor_Moeda_Estrangeira;
            }
            else if (!checkEdit_Exportacao.Checked || !myPedido.Alterado)
            {
                // Export fields are reset only when export is off or the order has no changes, so
                // an altered order keeps what the user typed in the export tab.
                checkEdit_Exportacao.Checked = false;
                comboBoxEdit_Moeda.SelectedIndex = -1;
                textEdit_EX_Cotacao.EditValue = 0m;
                textEdit_EX_Frete.EditValue = 0m;
                textEdit_EX_Seguro.EditValue = 0m;
                textEdit_EX_DA.EditValue = 0m;
            }
            Ajustar_Valores_Moeda();

            // Demais detalhes
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Quote IDs of zero or less give an empty origin number, as
                // Numero_Orcamento_Origem shows.
                textEdit_Orcamento_Origem.Text = Numero_Orcamento_Origem(objConexao, iPedido.Orcamento_ID);
                // Creation and change sessions are shown only for an order whose ID differs from
                // int.MinValue; errors from them propagate out of the load.
                if (iPedById.ID != int.MinValue) Carregar_Sessoes(objConexao);
                // Totals are computed only when a client is set; a returned error ends the busy
                // state and is reported without stopping the load.
                if (!iPedById.Cliente_ID.IsNullOrWhiteSpace())
                {
                    var eErro = myPedido.Totais(out var iTotais, objConexao);
                    if (eErro is null)
                    {
                        Mostrar_Totais(iTotais, objConexao);
                    }
                    else
                    {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(eErro);
                    }
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Validation runs after all fields are filled so it sees the complete loaded state.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        finally
        {
            myCarregando = false;
        }
    }

    private static string Numero_Orcamento_Origem(ConexaoSqlClient objConexao, int iOrcamento_ID)
    {
        // Any ID of zero or less, int.MinValue included, returns an empty string without querying.
        if (iOrcamento_ID == int.MinValue || iOrcamento_ID <= 0) return string.Empty;
        var objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao) { ID = iOrcamento_ID };
        // Only the Numero attribute is loaded, not the whole quote.
        objOrcamento.Carregar_Atributo(objOrcamento, ["Numero"]);
        return objOrcamento.Numero.Trim();
    }

    private void Carregar_Sessoes(ConexaoSqlClient objConexao)
    {
        IVenda_Cabecalho iPedido = myPedido.Cabecalho.Pedido;
        // The session is looked up from the creation session ID, user and date; a returned error
        // is thrown to the caller.
        var eResultado_Sessao = Venda_Sessao.Sessao_Da_Gravacao(iPedido.Sessao_Criacao_ID, iPedido.Usuario_Criacao_ID, iPedido.Data_Criacao, objConexao, out var objSessao);
        if (eResultado_Sessao != null) throw eResultado_Sessao;

        // When no session is found, a session built from the creating user is shown instead.
        caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = objSessao != null ? objSessao : new clsSessao(iPedido.Usuario_Criacao);
        caltarixSessaoDetalhe_Criacao.CALTARIX_Data = iPedido.Data_Criacao;

        // Same lookup as above for the last change, falling back to the last-changing user.
        eResultado_Sessao = Venda_Sessao.Sessao_Da_Gravacao(iPedido.Sessao_Alteracao_ID, iPedido.Usuario_Ultima_Alteracao_ID, iPedido.Data_Ultima_Alteracao, objConexao, out var objSessaoAlteracao);
        if (eResultado_Sessao != null) throw eResultado_Sessao;

        caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = objSessaoAlteracao != null ? objSessaoAlteracao : new clsSessao(iPedido.Usuario_Ultima_Alteracao);
        caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = iPedido.Data_Ultima_Alteracao;
    }

    public void Atualizar_Totais()
    {
        // Without an order there is nothing to compute and no connection is opened.
        if (myPedido == null) return;
        ConexaoSqlClient objConexao = null;
        try
        {
            // The busy state starts before the calculation and is ended before results or errors
            // are shown, including in the catch block below.
            Util.Trabalho.Iniciar(true);
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var eErro = myPedido.Totais(out var iTotais, objConexao);
            Util.Trabalho.Descansar();
            if (eErro is null)
            {
                Mostrar_Totais(iTotais, objConexao);
            }
            else
            {
                Util.Erros.Processar_Erro(eErro);
            }
        }
        catch (Exception ex)
        {
            Util.Trabalho.Descansar();
            Util.Erros.Processar_Erro(ex);
        }
        finally
        {
            // The connection is closed in every path, including when Totais or Mostrar_Totais
            // throws.
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
        }
    }

    #endregion //| Objetos no Pedido |
}
