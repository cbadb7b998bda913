using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento
{
    /// <summary>
    /// Usercontrol geral do orçamento (AZ).
    /// 
    /// Além dos campos do orçamento, traz os campos de <b>Emitente</b> (vendedor que
    /// emite o serviço), <b>Data Solicitação</b> (pode ser digitada em orçamentos antigos) e o
    /// <b>Cliente Final Indireto</b>.
    /// </summary>
    public partial class uscOrcamento_Geral_AZ : XtraUserControl
    {
        /// <summary>
        /// Liga os eventos de edição da tela.
        /// </summary>
        private void Ligar_Edicao()
        {
            // Tipo de movimento selecionado
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate
            {
                // No selected movement becomes an empty key.
                string sMovimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty;

                Aplicar_Com_Avisos((out List<string> avisos) => AlterarTipoMovimento(sMovimento, out avisos), true);
            };

            // Número da série fiscal.
            // Só mandamos a série para o orçamento, sem validar aqui
            comboBoxEdit_Serie.SelectedIndexChanged += delegate
            {
                string sSerie = Chave(comboBoxEdit_Serie);

                // An empty key clears the series instead of storing one with an empty ID. The
                // combos below follow the same pattern.
                Alterar(o => o.Serie_Fiscal = sSerie == string.Empty ? null : new clsSerie_Fiscal((clsSessao)null) { ID = sSerie });
            };

            // Data de emissão do orçamento
            dateEdit_Emissao.EditValueChanged += delegate
            {
                DateTime dEmissao = dateEdit_Emissao.DateTime;

                Aplicar(() => myOrcamento.Definir_Emissao(dEmissao), false);
            };

            // os vendedores 1, 2 e 3
            foreach (CALTARIXFiltro_Vendedor_searchLookUpEdit filtro in new[]
                     {
                         caltarixFiltro_Vendedor_searchLookUpEdit_01,
                         caltarixFiltro_Vendedor_searchLookUpEdit_02,
                         caltarixFiltro_Vendedor_searchLookUpEdit_03
                     })
            {
                // This is fixed once per filter. foreach gives each iteration its own variable, so
                // each handler keeps its own filter and number, 1 to 3.
                int iVendedor = filtro == caltarixFiltro_Vendedor_searchLookUpEdit_01 ? 1 : filtro == caltarixFiltro_Vendedor_searchLookUpEdit_02 ? 2 : 3;

                filtro.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate
                {
                    // No seller becomes an empty ID.
                    string sVendedor = filtro.CALTARIX_Vendedor == null ? string.Empty : filtro.CALTARIX_Vendedor.ID.Trim();

                    Aplicar(() => myOrcamento.Definir_Vendedor(iVendedor, sVendedor), false);
                };
            }

            // Contato informado pelo cliente (sem validação)
            memoEdit_Contato.Leave += delegate
            {
                string sContato = memoEdit_Contato.Text;

                Alterar(o => o.Contato_Cliente = sContato);
            };

            // Tipo de pedido de venda
            comboBoxEdit_Tipo.SelectedIndexChanged += delegate
            {
                string sTipo = Chave(comboBoxEdit_Tipo);

                Alterar(o => o.Tipo_Pedido_Venda = sTipo == string.Empty ? null : new clsTipo_Pedido_Venda((clsSessao)null) { ID = sTipo });
            };

            // Canal
            comboBoxEdit_Canal.SelectedIndexChanged += delegate
            {
                string sCanal = Chave(comboBoxEdit_Canal);

                Alterar(o => o.CRM_Canal_Relacionamento = sCanal == string.Empty ? null : new clsCRM_Canal((clsSessao)null) { ID = sCanal });
            };

            // Previsão de fechamento e probabilidade
            comboBoxEdit_Previsao.SelectedIndexChanged += delegate
            {
                string sPrevisao = Chave(comboBoxEdit_Previsao);

                Alterar(o => o.CRM_Previsao_Fechamento_Prazo = sPrevisao == string.Empty ? null : new clsCRM_Previsao_Fechamento_Prazo((clsSessao)null) { ID = sPrevisao });
            };
            comboBoxEdit_Probabilidade.SelectedIndexChanged += delegate
            {
                string sProbabilidade = Chave(comboBoxEdit_Probabilidade);

                Alterar(o => o.CRM_Previsao_Fechamento_Probabilidade = sProbabilidade == string.Empty ? null : new clsCRM_Previsao_Fechamento_Probabilidade((clsSessao)null) { ID = sProbabilidade });
            };

            // Frete / Seguro / D.A — só recalcula se o valor for diferente do que já está no cabeçalho
            foreach (TextEdit m in new TextEdit[] { textEdit_Frete, textEdit_Seguro, textEdit_DA })
                m.Leave += delegate
                {
                    // Local-currency freight, insurance and D.A. are recalculated only when no
                    // foreign currency is linked; the EX fields handle the linked case. Nothing
                    // happens unless at least one of the three differs from the header.
                    if (myOrcamento == null || myOrcamento.Moeda_Ligada) return;

                    clsOrcamento oc = myOrcamento.Cabecalho.Orcamento;

                    if (Valor(textEdit_Frete) == oc.Valor_Frete
                        && Valor(textEdit_Seguro) == oc.Valor_Seguro
                        && Valor(textEdit_DA) == oc.Valor_Despesas_Acessorias) return;

                    Aplicar_Com_Avisos(AtualizarValoresDocumento, true);
                };

            // Desconto em valor — só recalcula se o desconto for diferente do que está no cabeçalho
            textEdit_Desconto.Leave += delegate
            {
                // This recalculates only when the typed discount differs from the header.
                if (myOrcamento == null || Valor(textEdit_Desconto) == myOrcamento.Cabecalho.Orcamento.Desconto_Valor) return;

                Aplicar_Com_Avisos(AtualizarDesconto, true);
            };

            // Frete / Seguro / D.A em moeda estrangeira — só recalcula se o valor for diferente do que já está no cabeçalho
            foreach (TextEdit m in new TextEdit[] { textEdit_EX_Frete, textEdit_EX_Seguro, textEdit_EX_DA })
                m.Leave += delegate
                {
                    // This is the counterpart of the local-currency handler and runs only when a
                    // currency is linked.
                    if (myOrcamento == null || !myOrcamento.Moeda_Ligada) return;

                    clsOrcamento oc = myOrcamento.Cabecalho.Orcamento;

                    if (Valor(textEdit_EX_Frete) == oc.Frete_Valor_Moeda_Estrangeira
                        && Valor(textEdit_EX_Seguro) == oc.Seguro_Valor_Moeda_Estrangeira
                        && Valor(textEdit_EX_DA) == oc.Despesa_Acessoria_Valor_Moeda_Estrangeira) return;

                    Aplicar_Com_Avisos(AtualizarValoresDocumentoMoeda, true);
                };

            // Moeda e cotação da exportação
            comboBoxEdit_Moeda.SelectedIndexChanged += delegate        { Aplicar_Moeda(); };
            // Both routes go through Aplicar_Moeda, which applies only complete values that differ
            // from the quote's.
            textEdit_EX_Cotacao.Leave               += delegate        { Aplicar_Moeda(); };

            // Campos extras da AZ
            Ligar_Edicao_AZ();
        }

        /// <summary>
        /// Carrega o combo de contatos do cliente. Só repovoa quando o cliente do orçamento muda
        /// (cacheia por <b>Cliente_ID</b>), e a conexão só abre quando há cliente diferente.
        /// </summary>
        private void Carregar_Contatos_Cliente_AZ(clsOrcamento orcamento)            
        {
            string sCliente = orcamento.Cliente_ID.Trim();

            // The trimmed ID is compared with the cached one, so the same client skips the
            // database.
            if (sCliente == myContatos_Cliente_ID) return; // o combo já está preenchido para este cliente

            myContatos_Cliente_ID = sCliente;

            comboBoxEdit_Contato_Cliente.Properties.Items.Clear();

            // With no client the combo stays empty and no connection is opened.
            if (sCliente == string.Empty) return; // sem cliente, não há contatos para mandar

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                comboBoxEdit_Contato_Cliente.CALTARIX_Carregar_Contato_Clientes(objConexao, orcamento.Cliente, false, false, "<NÃO DEFINIDO>");

                // With no selection the contact handler returns early, so loading the list never
                // appends a contact to the memo.
                comboBoxEdit_Contato_Cliente.SelectedIndex = -1; // Limpa a seleção inicial
            }
            finally
            {
                // The connection is closed only if it got as far as opening.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
    /// Liga os eventos de edição dos campos próprios da AZ (Emitente, Data Solicitação, Cliente
    /// Final Indireto e contatos do cliente): cada alteração grava direto no objeto do
    /// orçamento, via <see cref="Alterar(Action{clsOrcamento})"/>.
    /// </summary>
    private void Ligar_Edicao_AZ()
    {
        // Vendedor Emitente
        caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate
        {
            // The seller is stored as the filter returns it, null included, unlike sellers 1 to 3,
            // which pass a trimmed ID.
            clsVendedor emitente = caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Vendedor;

            Alterar(o => o.Vendedor_Emitente = emitente);
        };

        // Data de solicitação (pode ser digitada em orçamento antigo)
        dateEdit_Solicitacao.EditValueChanged += delegate
        {
            // An empty editor is stored as DateTime.MinValue, which _Carregar turns back into an
            // empty editor. The time part is dropped.
            DateTime dSolicitacao = dateEdit_Solicitacao.EditValue == null ? DateTime.MinValue : dateEdit_Solicitacao.DateTime.Date;

            Alterar(o => o.Data_Solicitacao = dSolicitacao);
        };

        // Cliente final indireto: grava o cliente carregado no filtro
        caltarixFiltro_Cliente_Final_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate
        {
            clsCliente oFinal = caltarixFiltro_Cliente_Final_Persistencia_Single.CALTARIX_Cliente;

            // A null client is ignored here, because clearing the filter is handled by
            // CALTARIX_Descarregou below.
            if (oFinal != null) Alterar(o => o.Cliente_Final_Indireto = oFinal);
        };
        
        // Contato escolhido no combo de contatos do cliente: acrescenta no memo de contato
        comboBoxEdit_Contato_Cliente.SelectedIndexChanged += delegate
        {
            // myCarregando stops this from running while the screen loads and when the combo is
            // reset below. Index -1 means no contact is chosen.
            if (myCarregando || myOrcamento == null || comboBoxEdit_Contato_Cliente.SelectedIndex < 0) return; // sem contato selecionado no combo

            string sContato = comboBoxEdit_Contato_Cliente.Text.Trim();

            if (sContato == string.Empty) return; // Não tem como lançar o registro ""

            // Acrescenta no memo de contato, cada novo contato em uma nova linha, mantendo o existente
            string sAtual = memoEdit_Contato.Text.TrimEnd();

            // TrimEnd keeps blank lines from piling up. For example, a memo of "X" plus a trailing
            // newline, with "Y" chosen, becomes "X", a newline, "Y".
            memoEdit_Contato.Text = sAtual == string.Empty ? sContato : sAtual + Environment.NewLine + sContato;

            // Setting Text in code doesn't fire the memo's Leave handler, so the quote is updated
            // directly here.
            Alterar(o => o.Contato_Cliente = memoEdit_Contato.Text);

            // Volta o combo para vazio sem tratar este evento de novo
            myCarregando = true;

            comboBoxEdit_Contato_Cliente.SelectedIndex = -1;

            myCarregando = false;
        };

        // Descarregar o cliente final indireto: Se clicarem no X, apenas definimos um cliente vazio no orçamento
        caltarixFiltro_Cliente_Final_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += delegate
        {
            // Clearing stores a client with an empty ID rather than null. On load, a blank
            // Cliente_Final_Indireto_ID shows the filter as empty, so both states display the same
            // way.
            Alterar(o => o.Cliente_Final_Indireto = new clsCliente(Util.Sessao.Sessao_Atual) { ID = string.Empty });
        };
    }

        /// <summary>
    /// Aplica ao orçamento a moeda e a cotação da exportação, quando informadas e diferentes
    /// das que o orçamento já tem.
    /// </summary>
    private void Aplicar_Moeda()
    {
        // This runs only outside a load, with a quote present and export ticked.
        if (myCarregando || myOrcamento == null || !checkEdit_Exportacao.Checked) return;

        string sMoeda = Chave(comboBoxEdit_Moeda);
        decimal dCotacao = Valor(textEdit_EX_Cotacao);

        // For example, a rate of 0 or no chosen currency leaves the quote unchanged.
        if (sMoeda == string.Empty || dCotacao <= 0)
            return; // dados incompletos

        // Só aplica se diferir do que já está no orçamento
        if (myOrcamento.Moeda_Ligada && sMoeda == myOrcamento.Cabecalho.Orcamento.Moeda_Estrangeira_ID.Trim() && dCotacao == myOrcamento.Cotacao)
            return;

        // When no currency is linked yet, the values are applied even if they match the header.
        Aplicar(() => myOrcamento.Definir_Moeda(sMoeda, dCotacao), true);
    }

    #region Eventos Públicos

        /// <summary>
        /// Novo orçamento. Fixa o orçamento em edição, carrega a tela e limpa o código; o parâmetro
        /// <b>BUYO_ALLOW_DOC_EDIT</b> define se o código pode ser digitado.
        /// </summary>
        public void Novo(Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            myOrcamento = orcamento;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The parameter is read before _Carregar so the code's read-only state can be set
            // afterwards.
            var fDocEdit = clsParametro.Pegar(objConexao, "BUYO_ALLOW_DOC_EDIT");
            string sDocEdit = fDocEdit.Valor;
            objConexao.Fechar();

            _Carregar();

            // These two lines must come after _Carregar, which fills the code from the quote and
            // makes it read-only. Only a parameter value of exactly "1" leaves the code open for
            // typing.
            textEdit_Codigo.Text = string.Empty; // o orçamento cria o código ao salvar
            textEdit_Codigo.ReadOnly = sDocEdit != "1";
        }


        /// <summary>Fixa o orçamento em edição e carrega os dados na tela.</summary>
        public Exception Carregar(Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            // Errors aren't thrown; the exception is returned, and null means the load succeeded.
            try
            {
                myOrcamento = orcamento;

                // _Carregar also sets this flag and clears it in a finally, so it is false after a
                // failed load too.
                myCarregando = true; // os eventos de edição leem desta flag
                _Carregar();
                myCarregando = false;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion Eventos Públicos

        #region Funções

        void _Carregar()
    {
        myCarregando = true;

        try
        {
            Orcamento_Cabecalho cabecalho = myOrcamento.Cabecalho;

            #region Documento

            textEdit_Codigo.Text = cabecalho.Orcamento.Numero;
            textEdit_Codigo.ReadOnly = true;

            // Troca a filial só quando muda: a série e o movimento dependem da filial
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null || caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim() != cabecalho.Orcamento.Filial_ID.Trim())
            {
                // The filial is set before the series and movement lists are rebuilt. Both
                // rebuilds also come before the series and movement are positioned further down,
                // because those lists depend on the filial.
                caltarixFiltro_Filial_searchLookUpEdit.Filial = cabecalho.Orcamento.Filial;
                Carregar_Serie();
                Carregar_Tipo_Movimento();
            }

            // Once the quote has an ID (int.MinValue means unsaved), the filial can no longer
            // change. This applies only when the screen is editable.
            if (myEditavel) caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = cabecalho.Orcamento.ID != int.MinValue;

            dateEdit_Emissao.DateTime = cabecalho.Orcamento.Data_Emissao;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = cabecalho.Orcamento.Tipo_Movimento;
            comboBoxEdit_Serie.CALTARIX_Posicionar_Item(cabecalho.Orcamento.Serie_Fiscal_ID);

            #endregion Documento

            #region Cliente

            // A blank or whitespace client ID counts as no client. The filter is left empty and
            // the three client buttons are disabled.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace() ? null : cabecalho.Orcamento.Cliente;
            simpleButton_Cliente_Detalhar.Enabled = !cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace();
            simpleButton_Central.Enabled = !cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace();
            simpleButton_Limite.Enabled = !cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace();

            if (myOrcamento.Observacao_Cliente.IsNullOrWhiteSpace() && cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace() == false) // Se estiver "vazio", então preenchemos a observação com a observação do cliente. Se, o memo tiver um valor, a empresa pode estar rescrevendo algo para aquele orçamento específico
                memoEdit_Observacoes.Text = cabecalho.Orcamento.Cliente.Observacoes_Gerais;
            else
                memoEdit_Observacoes.Text = myOrcamento.Observacao_Cliente; // Caso contrário, vamos pegar da variável de observação, pois ela pode ter sido alterada pelo propio orçamento
            #endregion Cliente

            #region Representação

            caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_1;
            caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_2;
            caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_3;

            #endregion Representação

            #region AZ — campos extras

            caltarixFiltro_Vendedor_searchLookUpEdit_Emitente.CALTARIX_Vendedor = cabecalho.Orcamento.Vendedor_Emitente;

            // DateTime.MinValue marks a request date that was never given.
            if (cabecalho.Orcamento.Data_Solicitacao == DateTime.MinValue)
                dateEdit_Solicitacao.EditValue = null; // nunca informada
            else
                dateEdit_Solicitacao.DateTime = cabecalho.Orcamento.Data_Solicitacao;

            caltarixFiltro_Cliente_Final_Persistencia_Single.CALTARIX_Cliente = cabecalho.Orcamento.Cliente_Final_Indireto_ID.IsNullOrWhiteSpace() ? null : cabecalho.Orcamento.Cliente_Final_Indireto;

            Carregar_Contatos_Cliente_AZ(cabecalho.Orcamento);

            #endregion AZ — campos extras

            #region Outros

            if (myEditavel)
            {
                // Only sellers 1 and 2 are locked according to the quote; seller 3's read-only
                // state isn't set here.
                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myOrcamento.Vendedor_Travado(1);
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myOrcamento.Vendedor_Travado(2);
            }

            memoEdit_Contato.Text = cabecalho.Orcamento.Contato_Cliente;

            #endregion Outros

            #region Detalhes

            // Without an ID, each of these combos falls back to its first item.
            if (cabecalho.Orcamento.Tipo_Pedido_Venda_ID.IsNullOrWhiteSpace() == false)
                comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(cabecalho.Orcamento.Tipo_Pedido_Venda_ID);
            else
                comboBoxEdit_Tipo.SelectedIndex = 0;

            if (cabecalho.Orcamento.CRM_Canal_Relacionamento_ID.IsNullOrWhiteSpace() == false)
                comboBoxEdit_Canal.CALTARIX_Posicionar_Item(cabecalho.Orcamento.CRM_Canal_Relacionamento_ID);
            else
                comboBoxEdit_Canal.SelectedIndex = 0;

            if (cabecalho.Orcamento.CRM_Previsao_Fechamento_Prazo_ID.IsNullOrWhiteSpace() == false)
                comboBoxEdit_Previsao.CALTARIX_Posicionar_Item(cabecalho.Orcamento.CRM_Previsao_Fechamento_Prazo_ID);
            else
                comboBoxEdit_Previsao.SelectedIndex = 0;

            if (cabecalho.Orcamento.CRM_Previsao_Fechamento_Probabilidade_ID.IsNullOrWhiteSpace() == false)
                comboBoxEdit_Probabilidade.CALTARIX_Posicionar_Item(cabecalho.Orcamento.CRM_Previsao_Fechamento_Probabilidade_ID);
            else
                comboBoxEdit_Probabilidade.SelectedIndex = 0;

            // Moeda estrangeira (exportação)
            if (cabecalho.Orcamento.Moeda_Estrangeira_ID.IsNullOrWhiteSpace() == false)
            {
                // These assignments fire the currency and rate handlers. myCarregando is true
                // here, so Aplicar_Moeda returns at once and the load doesn't rewrite the quote.
                checkEdit_Exportacao.Checked = true;
                comboBoxEdit_Moeda.CALTARIX_Posicionar_Item(cabecalho.Orcamento.Moeda_Estrangeira_ID);
                textEdit_EX_Cotacao.EditValue = myOrcamento.Cotacao;
                textEdit_EX_Frete.EditValue   = cabecalho.Orcamento.Frete_Valor_Moeda_Estrangeira;
                textEdit_EX_Seguro.EditValue  = cabecalho.Orcamento.Seguro_Valor_Moeda_Estrangeira;
                textEdit_EX_DA.EditValue      = cabecalho.Orcamento.Despesa_Acessoria_Valor_Moeda_Estrangeira;
            }
            else if (!checkEdit_Exportacao.Checked || !myOrcamento.Alterado) // Cabeçalho sem moeda e sem digitação do usuário — zera a seção
            {
                // The section is zeroed only when export is unchecked or the quote has no changes.
                // If export is ticked on an altered quote, the typed currency data survive a
                // reload.
                checkEdit_Exportacao.Checked = false;
                comboBoxEdit_Moeda.SelectedIndex = -1;
                textEdit_EX_Cotacao.EditValue    = 0.0M;
                textEdit_EX_Frete.EditValue      = 0.0M;
                textEdit_EX_Seguro.EditValue     = 0.0M;
                textEdit_EX_DA.EditValue         = 0.0M;
            }

            #endregion Detalhes

            // This runs after the export section has been filled or reset.
            Ajustar_Valores_Moeda();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Creation and change sessions exist only for a saved quote.
                if (cabecalho.Orcamento.ID != int.MinValue) Carregar_Sessoes(objConexao);

                // Totals need a client; without one the totals display is left as it was.
                if (cabecalho.Orcamento.Cliente_ID.IsNullOrWhiteSpace() == false)
                {
                    Exception fErro = myOrcamento.Totais(out Venda_Totais fTotais, objConexao);

                    if (fErro == null)
                        Mostrar_Totais(fTotais, objConexao);
                    else
                    {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(fErro);
                    }
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Reavalia as validações da tela
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        finally
        {
            // The flag is cleared even when loading throws, so the edit handlers don't stay muted.
            myCarregando = false;
        }
    }

        void Carregar_Sessoes(ConexaoSqlClient objConexao)
        {
            clsOrcamento oOrcamento = myOrcamento.Cabecalho.Orcamento;

            Exception fErro = Venda_Sessao.Sessao_Da_Gravacao(oOrcamento.Sessao_Criacao_ID, oOrcamento.Usuario_Criacao_ID, oOrcamento.Data_Criacao, objConexao, out clsSessao otmpSessao);
            // Session errors are thrown, so they leave _Carregar. Carregar returns them, and Novo
            // passes them on to its caller.
            if (fErro != null) throw fErro;
            // When no session is found, one is built from the recorded user.
            caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = otmpSessao ?? new clsSessao(oOrcamento.Usuario_Criacao);
            caltarixSessaoDetalhe_Criacao.CALTARIX_Data = oOrcamento.Data_Criacao;

            fErro = Venda_Sessao.Sessao_Da_Gravacao(oOrcamento.Sessao_Alteracao_ID, oOrcamento.Usuario_Ultima_Alteracao_ID, oOrcamento.Data_Ultima_Alteracao, objConexao, out otmpSessao);
            if (fErro != null) throw fErro;
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = otmpSessao ?? new clsSessao(oOrcamento.Usuario_Ultima_Alteracao);
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = oOrcamento.Data_Ultima_Alteracao;
        }

        /// <summary>
        /// This recomputes and shows the totals. Errors are reported through Util.Erros and never
        /// thrown, and nothing happens without a quote.
        /// </summary>
        public void Atualizar_Totais()
        {
            if (myOrcamento == null) return;

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Exception fErro = myOrcamento.Totais(out Venda_Totais fTotais, objConexao);

                // This is called on both paths before the result is shown or reported. The catch
                // repeats it for exceptions from Mostrar_Totais or the connection.
                Util.Trabalho.Descansar();

                if (fErro == null)
                    Mostrar_Totais(fTotais, objConexao);
                else
                    Util.Erros.Processar_Erro(fErro);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        #endregion Funções
    }
}
