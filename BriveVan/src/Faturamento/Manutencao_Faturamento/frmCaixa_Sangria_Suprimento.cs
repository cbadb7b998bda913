/*
 * Registers one cash withdrawal (sangria) or deposit (suprimento) through the lançamento object
 * passed to the constructor, and its Tipo decides the captions, the info text, whether the summary
 * double-click does anything and what happens after a post. Setup loads the payment types over a
 * short-lived connection, then Exibir binds the summary grid, shows the current balance and clears
 * the inputs. Ajustar_Info copies the typed amount into the lançamento on every edit and shows the
 * projected balance. Lancar validates, asks for confirmation and posts on a new connection. A
 * deposit then sets DialogResult to OK, while a withdrawal reloads the data and leaves the form
 * open for another entry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Faturamento {
    /// <summary>
    /// Tela de <b>sangria</b> (retirada do dinheiro do <i>caixa</i>) e de <b>suprimento</b> (entrada de dinheiro no caixa).<br />
    /// A mesma tela serve aos dois lados: o lançamento é o objeto <see cref="BriveVan.Negocios.Faturamento.Caixa.Sangria_Suprimento"/>. Na <b>sangria</b> o quadro do alto
    /// mostra o resumo por <i>Forma de Pagamento</i> desde a abertura do caixa e, dando um duplo clique numa <i>Forma de Pagamento</i>, a tela já preenche a forma e o
    /// valor pendente dela.
    /// </summary>
    public partial class frmCaixa_Sangria_Suprimento: DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Shared by every method here: Ajustar_Info and Lancar write Valor, Tipo_Pagamento_ID and
        /// Historico into it before Validar and Lancar read them.
        /// </summary>
        private BriveVan.Negocios.Faturamento.Caixa.Sangria_Suprimento myLancamento;
        private const string cntTexto_Vazio = "<<NÃO ESPECIFICADO>>";
        private DevExpress.XtraEditors.DropDownButton myDropDownButton_Imprimir;
       /// <summary>
       /// Stays null when Criar_Botao_Imprimir returns early, which is why Imprimir_Comprovante
       /// checks it.
       /// </summary>
       private BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT;

        /// <summary>
        /// Counts successful posts for this form instance; it can pass 1 only for a withdrawal,
        /// because only then does the form stay open after a post.
        /// </summary>
        public int Lancados { get; private set; }

        /// <summary>
        /// The object must be stored first, because Inicializar_Componentes reads its Tipo and
        /// Exibir reads its summary and balance. Criar_Botao_Imprimir runs afterwards and looks up
        /// the footer panel and OK button.
        /// </summary>
        public frmCaixa_Sangria_Suprimento(BriveVan.Negocios.Faturamento.Caixa.Sangria_Suprimento objLancamento) {
            myLancamento = objLancamento;
            InitializeComponent();
            Inicializar_Componentes();
            Criar_Botao_Imprimir();

           // These handlers are attached after the first Exibir, which calls Ajustar_Info itself.
           // When Exibir runs again after a withdrawal, resetting the value also fires this
           // handler, and recomputing the label twice does no harm.
           textEdit_Valor.EditValueChanged += (s, e) => Ajustar_Info();
           gridView_Resumo.DoubleClick += (s, e) => Preencher_Pela_Forma_Pagamento();
            // Focus is set once the form is shown, because a control that is not yet visible does
            // not take focus.
            Shown += (s, e) => textEdit_Valor.Focus();
        }

        /// <summary>
        /// True only for Sangria; every other Tipo is handled as a deposit.
        /// </summary>
        private bool Eh_Sangria => myLancamento.Tipo == BriveVan.Negocios.Faturamento.Caixa.Sangria_Suprimento.eTipo.Sangria;

        private void Inicializar_Componentes() {
            // The confirm button posts through Lancar and does not close the form by itself.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, () => Lancar());

            this.Text = this.Eh_Sangria ? "Sangria de Caixa" : "Suprimento de Caixa";
            layoutControlItem_Valor.Text = this.Eh_Sangria ? "Valor da Sangria:" : "Valor do Suprimento:";

           textEdit_Saldo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
           textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Historico.Properties.MaxLength = 240;

            textEdit_Saldo.ReadOnly = true;
            textEdit_Saldo.TabStop = false;

            var objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos() {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,

                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };
           gridView_Resumo.CALTARIX_Ajustar_UI(objAtributos);

            // The double-click fill works only for a withdrawal, so the deposit caption drops that
            // hint.
            if (!this.Eh_Sangria) {
                layoutControlItem_Resumo.Text = "Resumo por forma de pagamento";
            }

            // This connection exists only to load the payment-type combo. A failure is reported
            // and the form still goes on to Exibir.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(objConexao, BriveVan.Objetos.clsTipo_Pagamento.eCarregar_Uso.Tudo, true, cntTexto_Vazio, false);
            } catch (Exception erro) {
                Util.Erros.Processar_Erro(erro);
            } finally {
                // The connection is closed only when it actually opened, so a failed constructor
                // or load does not trigger a second error.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }
            }

            this.Exibir();
        }

        /// <summary>
        /// Coloca o botão <c>Imprimir</c> do comprovante da sangria/suprimento <b>junto aos botões do rodapé</b> da tela, na mesma linha do <c>OK</c> e do <c>Cancelar</c>, à esquerda.
        /// </summary>
        private void Criar_Botao_Imprimir() {
            var objPainel = this.CALTARIX_Pegar_Panel_Botoes();
            var objBotaoOK = this.CALTARIX_Pegar_Botao_Confirmacao();
            // Without a footer panel or OK button, no print button is created and myCustomRPT
            // stays null.
            if (objPainel == null || objBotaoOK == null) {
                return;
            }

            myDropDownButton_Imprimir = new DevExpress.XtraEditors.DropDownButton();
            myDropDownButton_Imprimir.Name = "dropDownButton_Imprimir";
            myDropDownButton_Imprimir.Text = "Imprimir";
            myDropDownButton_Imprimir.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            myDropDownButton_Imprimir.Size = new System.Drawing.Size(110, objBotaoOK.Height);
            myDropDownButton_Imprimir.Location = new System.Drawing.Point(4, objBotaoOK.Top);
            // The button stays hidden until a report model is found and disabled until the first
            // successful post enables it in Imprimir_Comprovante.
            myDropDownButton_Imprimir.Visible = false;
            myDropDownButton_Imprimir.Enabled = false;

            objPainel.Controls.Add(myDropDownButton_Imprimir);

            myCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT();

            // The handler filters the report to the movement just posted. For example, a key of
            // 123 gives {Bank_Account_moviment.bamo_pkey} = '123'. With no key it returns without
            // touching the event arguments.
            myCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => {
                var strPkey = System.Convert.ToString(myLancamento.Movimento_Pkey).Trim();
                if (strPkey == string.Empty) { return; }

                e.SelectionFormula = "{Bank_Account_moviment.bamo_pkey} = '" + strPkey + "'";
                e.Cancelar = false;
            };

            try {
                myCustomRPT.Carregar_PopupMenu(myDropDownButton_Imprimir, typeof(frmCaixa_Sangria_Suprimento).FullName, "Imprimir");
                myDropDownButton_Imprimir.Visible = myCustomRPT.Possui_Modelo;
            } catch (Exception erro) {
                Util.Erros.Processar_Erro(erro);
            }
        }

        /// <summary>
        /// Imprime o comprovante da movimentação recém lançada direto pelo modelo padrão.
        /// </summary>
        private void Imprimir_Comprovante() {
            // With no report or no model this does nothing, so a post still succeeds when no
            // printing is configured.
            if (myCustomRPT == null || !myCustomRPT.Possui_Modelo) {
                return;
            }

            if (myDropDownButton_Imprimir != null) {
                myDropDownButton_Imprimir.Enabled = true;
            }

            myCustomRPT.Imprimir_Padrao();
        }

        private void Exibir() {
            // Each call rebinds the grid to the lançamento's current Resumo, so after a withdrawal
            // the grid shows the values that Carregar reloaded.
            gridControl_Resumo.DataSource = myLancamento.Resumo;

           textEdit_Saldo.EditValue = myLancamento.Saldo_Atual;
           textEdit_Valor.EditValue = 0m;
            textEdit_Historico.Text = string.Empty;
            // Selects the first entry, which is the one the loader added with the cntTexto_Vazio
            // text.
            comboBoxEdit_Tipo_Pagamento.SelectedIndex = 0;

            this.Ajustar_Info();
        }

        /// <summary>
        /// Com dois cliques na linha do resumo (sangria), preenche o <i>Tipo de Pagamento</i> e o valor com o saldo pendente daquela forma.
        /// </summary>
        private void Preencher_Pela_Forma_Pagamento() {
            // A negative row handle means no data row is focused. On a deposit the double-click is
            // ignored.
            if (!this.Eh_Sangria || gridView_Resumo.FocusedRowHandle < 0) {
                return;
            }

            var strID = System.Convert.ToString(gridView_Resumo.GetFocusedRowCellValue("GridCol_Tipo_Pagamento_ID")).Trim();
            var dcmPendente = System.Convert.ToDecimal(gridView_Resumo.GetFocusedRowCellValue("GridCol_Sangria_Pendente"));

            // A null cell converts to an empty string or 0, so a row with no ID or nothing pending
            // leaves the fields unchanged.
            if (strID == string.Empty || dcmPendente <= 0) {
                return;
            }

            comboBoxEdit_Tipo_Pagamento.CALTARIX_Posicionar_Item(strID);
          // The pending amount is rounded to cents, so for example 150.456 becomes 150.46.
          textEdit_Valor.EditValue = Math.Round(dcmPendente, 2);
            textEdit_Historico.Focus();
        }

        /// <summary>
        /// Recalcula e mostra no rodapé o saldo atual da <i>Conta Caixa</i> e o saldo projetado depois do lançamento.
        /// </summary>
        private void Ajustar_Info() {
            // This line is a side effect the code depends on: it keeps myLancamento.Valor equal to
            // the value shown in the box. For example, with a balance of 500 and a value of 120,
            // the label shows 380 after a withdrawal or 620 after a deposit.
            myLancamento.Valor = Math.Round(textEdit_Valor.CALTARIX_ToDecimal(), 2);

            var strSaldo = string.Format("Saldo da conta caixa: {0:N2}.", myLancamento.Saldo_Atual);
            // For a negative balance the sign is flipped so the warning reads as a positive
            // amount. For example, -30 is shown as 30.00.
            if (myLancamento.Saldo_Atual < 0) {
                strSaldo = string.Format("ATENÇÃO: a conta caixa está negativa em {0:N2}.", -myLancamento.Saldo_Atual);
            }

            if (this.Eh_Sangria) {
                labelControl_Info.Text = string.Format("{0}\nA sangria tira dinheiro da conta caixa e vai até o saldo. Duplo clique numa forma de pagamento do resumo preenche a forma e o valor pendente dela.\nDepois da sangria: {1:N2}.", strSaldo, myLancamento.Saldo_Atual - myLancamento.Valor);
            } else {
                labelControl_Info.Text = string.Format("{0}\nO suprimento põe dinheiro na conta caixa.\nDepois do suprimento: {1:N2}.", strSaldo, myLancamento.Saldo_Atual + myLancamento.Valor);
            }
        }

        private void Lancar() {
            // Refreshes Valor from the box before validation, in case the last edit did not raise
            // EditValueChanged.
            this.Ajustar_Info();

            var objTipoPagamento = comboBoxEdit_Tipo_Pagamento.CALTARIX_Pegar_Item();
            var strTipoPagamento_ID = (objTipoPagamento == null) ? string.Empty : System.Convert.ToString(objTipoPagamento.Chave).Trim();

            // A key of "-1" is stored as an empty ID, so it is handled the same way as having no
            // payment type.
            myLancamento.Tipo_Pagamento_ID = (strTipoPagamento_ID == "-1") ? string.Empty : strTipoPagamento_ID;
            myLancamento.Historico = textEdit_Historico.Text.Trim();

            var objErro = myLancamento.Validar();
            if (objErro != null) {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma o lançamento da {0} de {1:N2}?", myLancamento.Nome, myLancamento.Valor)) != DialogResult.Yes) {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // The station name is read before posting so that Carregar can reload this same
            // station's data afterwards.
            var strNomeEstacao = myLancamento.Situacao.Nome_Estacao;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The object uses this connection for Lancar and Carregar, and the finally block
                // closes it afterwards.
                myLancamento.Conexao = objConexao;
                objErro = myLancamento.Lancar();

                // Only a withdrawal reloads, because only the withdrawal form stays open and needs
                // a fresh balance and pending amounts.
                if (objErro == null && this.Eh_Sangria) {
                    objErro = myLancamento.Carregar(strNomeEstacao, myLancamento.Tipo);
                }
            } catch (Exception erro) {
                // Thrown exceptions and returned errors both go through the single error report
                // below.
                objErro = erro;
            } finally {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) {
                    objConexao.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            if (objErro != null) {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // This point is reached only after the post, and for a withdrawal the reload, has
            // succeeded.
            Lancados += 1;
            Imprimir_Comprovante();

            if (!this.Eh_Sangria) {
                this.CALTARIX_Exibir_Toast("Suprimento registrado.", 2);
                this.DialogResult = DialogResult.OK;
            } else {
                this.CALTARIX_Exibir_Toast("Sangria registrada.", 2);
                // Rebinds the reloaded summary and balance and clears the amount and history,
                // ready for the next withdrawal.
                this.Exibir();
                textEdit_Valor.Focus();
            }
        }
    }
}
