using System.Linq;

namespace BriveVan.Financeiro.Baixa
{
    public class frmBaixa_Avancada : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region propriedades auxiliares editáveis
        private BriveVan.Negocios.Financeiro.Baixa.Baixa_Avancada myBaixa;
        private System.Collections.Generic.List<uscBaixa_Avancada_Conta> myLinhas_Contas = new System.Collections.Generic.List<uscBaixa_Avancada_Conta>();
        private bool myCarregando = false;

        private static readonly System.Drawing.Color cntCor_Pago = System.Drawing.Color.Green;
        private static readonly System.Drawing.Color cntCor_Credito = System.Drawing.Color.DarkOrange;
        private static readonly System.Drawing.Color cntCor_Pendente = System.Drawing.Color.Red;
        #endregion

        #region construtor editável
        public frmBaixa_Avancada()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        public frmBaixa_Avancada(BriveVan.Negocios.Financeiro.Baixa.Baixa_Avancada objBaixa)
            : this()
        {
            myBaixa = objBaixa;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (Program.IsInDesignMode(this) || myBaixa == null) return;
            Carregar();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Processar, Lancar, true);

            caltarixValidacao.CALTARIX_ParentForm = this;
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data, layoutControlItem_Data.Text);

            // Campos de texto gravados em caixa alta
            memoEdit_Historico_Extrato.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit_Obs_Juros.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit_Obs_Multa.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textEdit_Obs_Desconto.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            // sem a opção "Todos" no histórico bancário
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;

            // Campos numéricos: números comuns, positivos e com casas decimais
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Juros, true, "#,###,###,##0.00");
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Multa, true, "#,###,###,##0.00");
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Desconto, true, "#,###,###,##0.00");
            textEdit_Juros.EditValue = decimal.Zero;
            textEdit_Multa.EditValue = decimal.Zero;
            textEdit_Desconto.EditValue = decimal.Zero;

            // valores alinhados à direita, como nos outros campos numéricos do sistema
            foreach (DevExpress.XtraEditors.TextEdit objCampo in new[] { textEdit_Valor_Aberto, textEdit_Corrigido, textEdit_Total_Pago, textEdit_Credito_Concedido, textEdit_Total_Pendente })
            {
                objCampo.Properties.Appearance.Options.UseTextOptions = true;
                objCampo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }

            // alterações manuais e "Mais" atualizam os totais
            textEdit_Juros.EditValueChanged += (_s, _e) => Atualizar_Totais();
            textEdit_Multa.EditValueChanged += (_s, _e) => Atualizar_Totais();
            textEdit_Desconto.EditValueChanged += (_s, _e) => Atualizar_Totais();
            uscBaixa_Avancada_Conta_Sem_Banco.Rotulo = "Baixa sem movimentação bancária";
            uscBaixa_Avancada_Conta_Sem_Banco.Exibir_Extra(false);
            uscBaixa_Avancada_Conta_Sem_Banco.Valor_Alterado += (_s, _e) => Atualizar_Totais();
            uscBaixa_Avancada_Conta_Sem_Banco.Mais_Clicado += (_s, _e) => Somar_Pendente(uscBaixa_Avancada_Conta_Sem_Banco, false);
            uscBaixa_Avancada_Conta_Credito.Exibir_Extra(false);
            uscBaixa_Avancada_Conta_Credito.Valor_Alterado += (_s, _e) => Atualizar_Totais();
            uscBaixa_Avancada_Conta_Credito.Mais_Clicado += (_s, _e) => Somar_Pendente(uscBaixa_Avancada_Conta_Credito, true);

            // trocar o histórico bancário preenche o texto do extrato (campo continua editável)
            caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (_s, _e) =>
            {
                if (!myCarregando) Sugerir_Historico_Extrato();
            };

            // marcar como compensado puxa a data do extrato para hoje, se a data informada for futura
            checkEdit_Compensado.CheckedChanged += (_s, _e) =>
            {
                if (!myCarregando && checkEdit_Compensado.Checked && dateEdit_Data.EditValue != null)
                {
                    if (dateEdit_Data.DateTime.Date > System.DateTime.Today) dateEdit_Data.DateTime = System.DateTime.Today;
                }
            };
        }

        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            System.Exception erro = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                myCarregando = true;
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // combos e data
                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);
                dateEdit_Data.DateTime = objConexao.Pegar_Data_Servidor().Date;
                checkEdit_Compensado.Checked = true;

                Ajustar_Textos_Por_Lado();
                Text = "Baixa Avançada - " + myBaixa.Documento_Exibicao;
                textEdit_Parte.Text = myBaixa.Nome_Parte;

                // documento: leitura, exceto título agrupado, onde o usuário informa o documento do título novo
                if (myBaixa.Agrupa)
                {
                    layoutControlItem_Documento.Text = string.Format("Documento do agrupado ({0} títulos):", myBaixa.Titulos.Count);
                    textEdit_Documento.Properties.ReadOnly = false;
                    textEdit_Documento.TabStop = true;
                    textEdit_Documento.Properties.MaxLength = 20;
                    textEdit_Documento.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                    textEdit_Documento.Text = myBaixa.Documento_Agrupado;
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Documento, layoutControlItem_Documento.Text);
                }
                else
                {
                    textEdit_Documento.Text = myBaixa.Documento_Exibicao;
                }

                textEdit_Vencimento.Text = myBaixa.Vencimento_Exibicao;
                textEdit_Valor_Aberto.Text = myBaixa.Valor_Liquido.ToString("N2");

                // cada campo da parte dos valores fica no ar (nunca escondido) se não puder usar
                _Habilitar(textEdit_Juros, myBaixa.Permite_Juros, myBaixa.Motivo_Juros);
                _Habilitar(textEdit_Multa, myBaixa.Permite_Multa, myBaixa.Motivo_Multa);
                _Habilitar(textEdit_Desconto, myBaixa.Permite_Desconto, myBaixa.Motivo_Desconto);
                textEdit_Obs_Juros.Enabled = myBaixa.Permite_Juros;
                textEdit_Obs_Multa.Enabled = myBaixa.Permite_Multa;
                textEdit_Obs_Desconto.Enabled = myBaixa.Permite_Desconto;

                // linhas do movimento de baixa: sem banco, uma por conta da natureza e crédito utilizado
                uscBaixa_Avancada_Conta_Sem_Banco.Habilitar(myBaixa.Permite_Sem_Banco, myBaixa.Motivo_Sem_Banco);
                Montar_Linhas_Contas();

                uscBaixa_Avancada_Conta_Credito.Rotulo = string.Format("Crédito utilizado (saldo {0:C2})", myBaixa.Saldo_Credito);
                string sMotivo_Credito = !myBaixa.Permite_Banco
                    ? myBaixa.Motivo_Banco
                    : (myBaixa.Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber ? "O cliente não tem saldo de crédito." : "O fornecedor não tem saldo de adiantamento.");
                uscBaixa_Avancada_Conta_Credito.Habilitar(myBaixa.Permite_Credito_Utilizado, sMotivo_Credito);
                uscBaixa_Avancada_Conta_Credito.Destacar(myBaixa.Permite_Credito_Utilizado ? System.Drawing.Color.Red : System.Drawing.Color.Empty);
            }
            catch (System.Exception ex)
            {
                erro = ex;
            }
            finally
            {
                myCarregando = false;
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }

            if (erro != null) Util.Erros.Processar_Erro(erro);
            Atualizar_Totais();
        }

        private void Ajustar_Textos_Por_Lado()
        {
            // textos conforme a natureza do título: receber ou pagar
            bool bReceber = myBaixa.Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber;

            textEdit_Natureza.Text = bReceber ? "A Receber" : "A Pagar";
            layoutControlItem_Parte.Text = bReceber ? "Pagador:" : "Beneficiário:";
            layoutControlGroup_Valores.Text = bReceber ? "Valor a Receber" : "Valor a Pagar";
            layoutControlGroup_Movimento.Text = bReceber ? "Movimento de Baixa (informe o valor recebido em cada uma das contas)" : "Movimento de Baixa (informe o valor pago em cada uma das contas)";
            layoutControlItem_Total_Pago.Text = bReceber ? "Total recebido:" : "Total pago:";
        }
        #endregion

        #region montagem da parte dos valores
        private void Montar_Linhas_Contas()
        {
            xtraScrollableControl_Contas.SuspendLayout();
            try
            {
                xtraScrollableControl_Contas.Controls.Clear();
                myLinhas_Contas = new System.Collections.Generic.List<uscBaixa_Avancada_Conta>();

                foreach (BriveVan.Negocios.Financeiro.Baixa.Baixa_Avancada.Conta objConta in myBaixa.Contas)
                {
                    uscBaixa_Avancada_Conta objLinha = new uscBaixa_Avancada_Conta();
                    objLinha.Rotulo = objConta.Rotulo;
                    objLinha.Tag = objConta;
                    objLinha.Dock = System.Windows.Forms.DockStyle.Top;
                    objLinha.Habilitar(myBaixa.Permite_Banco, myBaixa.Motivo_Banco);
                    objLinha.Valor_Alterado += (_s, _e) => Atualizar_Totais();
                    objLinha.Mais_Clicado += (_s, _e) => Somar_Pendente((uscBaixa_Avancada_Conta)_s, false);

                    if (objConta.Apenas_Cheque && myBaixa.Permite_Banco)
                    {
                        // conta de natureza cheque: cheques obrigatórios, valor travado
                        objLinha.Configurar_Cheques();
                        objLinha.Cheques_Clicado += (_s, _e) => Escolher_Cheques((uscBaixa_Avancada_Conta)_s);
                    }
                    else if (!objConta.Proibe_Cheque && myBaixa.Permite_Banco)
                    {
                        // conta de natureza dinheiro: cheques opcionais, valor livre
                        objLinha.Configurar_Cheques_Opcionais();
                        objLinha.Cheques_Clicado += (_s, _e) => Escolher_Cheques((uscBaixa_Avancada_Conta)_s);
                    }

                    myLinhas_Contas.Add(objLinha);
                }

                // ordem visual: primeira linha em cima
                for (int i = myLinhas_Contas.Count - 1; i >= 0; i--) xtraScrollableControl_Contas.Controls.Add(myLinhas_Contas[i]);
                for (int i = 0; i < myLinhas_Contas.Count; i++) myLinhas_Contas[i].TabIndex = i;
            }
            finally
            {
                xtraScrollableControl_Contas.ResumeLayout(true);
            }
        }

        private static void _Habilitar(DevExpress.XtraEditors.TextEdit objCampo, bool bHabilitado, string sMotivo)
        {
            // campo fica no ar (nunca escondido) com o motivo no ToolTip quando não pode ser usado
            objCampo.Enabled = bHabilitado;
            objCampo.ToolTip = bHabilitado ? string.Empty : sMotivo;
        }
        #endregion

        #region campos x modelo
        private void Atualizar_Totais()
        {
            if (myCarregando || myBaixa == null) return;
            Transferir_Valores();

            textEdit_Corrigido.Text = myBaixa.Valor_Corrigido.ToString("N2");
            textEdit_Total_Pago.Text = myBaixa.Total_Pago.ToString("N2");
            textEdit_Credito_Concedido.Text = myBaixa.Credito_Concedido.ToString("N2");
            textEdit_Total_Pendente.Text = myBaixa.Total_Pendente.ToString("N2");

            // cor diz tudo: verde o pago, laranja o excesso virado em crédito, vermelho o que ficou em aberto
            textEdit_Total_Pago.Properties.Appearance.ForeColor = cntCor_Pago;
            textEdit_Credito_Concedido.Properties.Appearance.ForeColor = myBaixa.Credito_Concedido > 0M ? cntCor_Credito : System.Drawing.Color.Empty;
            textEdit_Total_Pendente.Properties.Appearance.ForeColor = myBaixa.Total_Pendente > 0M ? cntCor_Pendente : System.Drawing.Color.Empty;
        }

        private void Somar_Pendente(uscBaixa_Avancada_Conta objLinha, bool bCredito)
        {
            Transferir_Valores();
            objLinha.Valor = bCredito ? myBaixa.Valor_Credito_Com_Pendente(objLinha.Valor) : myBaixa.Valor_Com_Pendente(objLinha.Valor);
            Atualizar_Totais();
            objLinha.Campo_Valor.Focus();
        }

        private void Escolher_Cheques(uscBaixa_Avancada_Conta objLinha)
        {
            // tela de escolha de cheques, limitada ao valor pendente somado ao valor da conta
            BriveVan.Negocios.Financeiro.Baixa.Baixa_Avancada.Conta objConta = (BriveVan.Negocios.Financeiro.Baixa.Baixa_Avancada.Conta)objLinha.Tag;
            bool bReceber = myBaixa.Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber;

            Transferir_Valores();
            decimal dLimite = myBaixa.Total_Pendente + objConta.Valor;

            BriveVan.Negocios.Financeiro.Cheques.Selecao_Cheques objSelecao = objConta.Cheques ?? new BriveVan.Negocios.Financeiro.Cheques.Selecao_Cheques(Util.Sessao.Sessao_Atual);
            CALTARIX.ConexaoSqlClient objConexao = null;
            System.Exception erro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objSelecao.Conexao = objConexao;
                erro = objSelecao.Carregar(myBaixa.Natureza, objConta.ID, objConta.Rotulo,
                    myBaixa.Titulos.Select(x => x.Pkey).ToList(),
                    bReceber ? myBaixa.Parte_ID : string.Empty, bReceber ? string.Empty : myBaixa.Parte_ID, bReceber ? string.Empty : myBaixa.Nome_Parte);
            }
            catch (System.Exception ex)
            {
                erro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                objSelecao.Conexao = null;
            }
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return;
            }

            BriveVan.Financeiro.Cheques.frmSelecao_Cheques objTela = new BriveVan.Financeiro.Cheques.frmSelecao_Cheques(objSelecao, dLimite);
            if (objTela.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;

            objConta.Cheques = objSelecao;
            objLinha.Valor = objSelecao.Total_Selecionado;
            objLinha.Atualizar_Cheques(objSelecao.Selecionados.Count);
            if (!objConta.Apenas_Cheque) objLinha.Travar_Valor(objSelecao.Selecionados.Count > 0);
            Atualizar_Totais();
        }

        /// <summary>
        /// Passa os valores dos campos para o modelo de baixa. Lógica de cálculo fica no modelo.
        /// </summary>
        private void Transferir_Valores()
        {
            myBaixa.Juros = Componentes.Extensoes.ExtTextEdit.CALTARIX_ToDecimal(textEdit_Juros, decimal.Zero, "");
            myBaixa.Multa = Componentes.Extensoes.ExtTextEdit.CALTARIX_ToDecimal(textEdit_Multa, decimal.Zero, "");
            myBaixa.Desconto = Componentes.Extensoes.ExtTextEdit.CALTARIX_ToDecimal(textEdit_Desconto, decimal.Zero, "");
            myBaixa.Valor_Sem_Banco = uscBaixa_Avancada_Conta_Sem_Banco.Valor;
            myBaixa.Credito_Utilizado = uscBaixa_Avancada_Conta_Credito.Valor;
            foreach (uscBaixa_Avancada_Conta objLinha in myLinhas_Contas)
            {
                ((BriveVan.Negocios.Financeiro.Baixa.Baixa_Avancada.Conta)objLinha.Tag).Valor = objLinha.Valor;
            }
        }

        private void Sugerir_Historico_Extrato()
        {
            // texto padrão do histórico bancário no campo do extrato; campo continua editável
            BriveVan.Objetos.clsHistorico_Bancario objFiltro = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            if (objFiltro == null) return;

            CALTARIX.ConexaoSqlClient objConexao = null;
            System.Exception erro = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsHistorico_Bancario objHistorico = new BriveVan.Objetos.clsHistorico_Bancario(Util.Sessao.Sessao_Atual, objConexao);
                objHistorico.ID = objFiltro.ID;
                if (objHistorico.Carregar()) memoEdit_Historico_Extrato.Text = objHistorico.Descricao.Trim();
            }
            catch (System.Exception ex)
            {
                erro = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
            if (erro != null) Util.Erros.Processar_Erro(erro);
        }

        private void Transferir_Campos()
        {
            Transferir_Valores();
            myBaixa.Observacoes_Juros = textEdit_Obs_Juros.Text.Trim();
            myBaixa.Observacoes_Multa = textEdit_Obs_Multa.Text.Trim();
            myBaixa.Observacoes_Desconto = textEdit_Obs_Desconto.Text.Trim();
            myBaixa.Data = dateEdit_Data.EditValue == null ? System.DateTime.MinValue : dateEdit_Data.DateTime.Date;
            myBaixa.Compensado = checkEdit_Compensado.Checked;
            BriveVan.Objetos.clsHistorico_Bancario objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            myBaixa.Historico_Bancario_ID = objHistorico == null ? string.Empty : objHistorico.ID;
            myBaixa.Historico_Texto = memoEdit_Historico_Extrato.Text.Trim();
            myBaixa.Filial_ID = Util.Logon.Filial_Atual?.ID ?? string.Empty;
            if (myBaixa.Agrupa) myBaixa.Documento_Agrupado = textEdit_Documento.Text.Trim();
        }

        /// <summary>
        /// Pergunta de confirmação com o resumo do que a baixa vai gravar.
        /// </summary>
        private bool Confirmar_Baixa()
        {
            bool bReceber = myBaixa.Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber;
            string sVerbo = bReceber ? "recebido" : "pago";
            string sTipo = bReceber ? "cliente" : "fornecedor";

            System.Text.StringBuilder objTexto = new System.Text.StringBuilder();
            if (myBaixa.Agrupa)
            {
                objTexto.AppendLine(System.String.Format("{0} títulos de {1}, somando {2:C2} em aberto, são agrupados num título novo, documento {3}, e a baixa é feita nele.",
                    myBaixa.Titulos.Count, myBaixa.Nome_Parte, myBaixa.Valor_Liquido, myBaixa.Documento_Agrupado));
                objTexto.AppendLine("Títulos: " + string.Join(", ", myBaixa.Titulos.Select(x => x.Documento)) + ".");
            }
            else
            {
                objTexto.AppendLine(System.String.Format("Título: {0} - {1}, {2:C2} em aberto.", myBaixa.Documento_Exibicao, myBaixa.Nome_Parte, myBaixa.Valor_Liquido));
            }
            if (myBaixa.Juros > 0M) objTexto.AppendLine(System.String.Format("Juros: {0:C2}.", myBaixa.Juros));
            if (myBaixa.Multa > 0M) objTexto.AppendLine(System.String.Format("Multa: {0:C2}.", myBaixa.Multa));
            if (myBaixa.Desconto > 0M) objTexto.AppendLine(System.String.Format("Desconto: {0:C2}.", myBaixa.Desconto));
            if (myBaixa.Juros > 0M || myBaixa.Multa > 0M || myBaixa.Desconto > 0M)
                objTexto.AppendLine(System.String.Format("Valor corrigido: {0:C2}.", myBaixa.Valor_Corrigido));
            objTexto.AppendLine();
            if (myBaixa.Valor_Sem_Banco > 0M) objTexto.AppendLine(System.String.Format("Sem movimentação bancária: {0:C2}.", myBaixa.Valor_Sem_Banco));
            foreach (BriveVan.Negocios.Financeiro.Baixa.Baixa_Avancada.Conta objConta in myBaixa.Contas.Where(x => x.Valor > 0M))
            {
                objTexto.AppendLine(System.String.Format("{0}: {1:C2} ({2} na conta)", objConta.Rotulo, objConta.Valor, bReceber ? "crédito" : "débito") +
                    (objConta.Cheques != null && objConta.Cheques.Selecionados.Count > 0
                        ? System.String.Format(", com {0} cheque(s){1}.", objConta.Cheques.Selecionados.Count, bReceber ? string.Empty : (objConta.Cheques.Cheque_Proprio ? " emitido(s) pela empresa" : " repassado(s) ao fornecedor"))
                        : "."));
            }
            if (myBaixa.Credito_Utilizado > 0M) objTexto.AppendLine(System.String.Format("Crédito do {0}: {1:C2} (saldo de {2:C2} para {3:C2}).", sTipo, myBaixa.Credito_Utilizado, myBaixa.Saldo_Credito, myBaixa.Saldo_Credito - myBaixa.Credito_Utilizado));
            objTexto.AppendLine(System.String.Format("Total {0}: {1:C2}, com data {2:dd/MM/yyyy}{3}.", sVerbo, myBaixa.Total_Pago, myBaixa.Data, myBaixa.Total_Contas > 0M && myBaixa.Compensado ? ", já compensado" : string.Empty));
            if (myBaixa.Total_Pendente > 0M) objTexto.AppendLine(System.String.Format("Baixa parcial: ficam {0:C2} em aberto no título.", myBaixa.Total_Pendente));
            if (myBaixa.Credito_Concedido > 0M) objTexto.AppendLine(System.String.Format("O valor {0} passa do corrigido em {1:C2}, que vira crédito do {2}.", sVerbo, myBaixa.Credito_Concedido, sTipo));
            objTexto.AppendLine();
            objTexto.Append("Confirma a baixa?");

            bool bConfirmado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(objTexto.ToString()) == System.Windows.Forms.DialogResult.Yes;
            return bConfirmado;
        }

        private void Lancar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Transferir_Campos();
            if (!_Executar(() => myBaixa.Validar())) return;
            if (!Confirmar_Baixa()) return;
            if (!_Executar(() => myBaixa.Baixar())) return;

            string sLote = myBaixa.Lote > 0 ? System.String.Format(" no lote {0}", myBaixa.Lote) : string.Empty;
            Util.Mensagem.Exibir_Informacao(myBaixa.Agrupa
                ? "Baixa gravada" + sLote + ", no título agrupado."
                : "Baixa do título " + myBaixa.Documento_Baixado + " gravada" + sLote + ".");
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private bool _Executar(System.Func<System.Exception> fOperacao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            System.Exception erro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myBaixa.Conexao = objConexao;
                erro = fOperacao();
            }
            catch (System.Exception ex)
            {
                erro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                myBaixa.Conexao = null;
            }

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Natureza = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Parte = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Vencimento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Aberto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Juros = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Obs_Juros = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Multa = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Obs_Multa = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Obs_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Corrigido = new DevExpress.XtraEditors.TextEdit();
            this.uscBaixa_Avancada_Conta_Sem_Banco = new BriveVan.Financeiro.Baixa.uscBaixa_Avancada_Conta();
            this.xtraScrollableControl_Contas = new DevExpress.XtraEditors.XtraScrollableControl();
            this.uscBaixa_Avancada_Conta_Credito = new BriveVan.Financeiro.Baixa.uscBaixa_Avancada_Conta();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.memoEdit_Historico_Extrato = new DevExpress.XtraEditors.MemoEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit_Compensado = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Total_Pago = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Credito_Concedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Pendente = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Titulo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Natureza = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Valores = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Valor_Aberto = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Valor_Aberto = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Juros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Obs_Juros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Multa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Obs_Multa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Obs_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Corrigido = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Corrigido = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Movimento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Sem_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Credito = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Compensado = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Movimento = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Resumo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Total_Pago = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Credito_Concedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total_Pendente = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Resumo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Aberto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Juros.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Juros.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Multa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Multa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Corrigido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Pago.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Credito_Concedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Pendente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Aberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valor_Aberto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Juros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Juros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Multa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Multa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Corrigido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Corrigido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Credito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Pago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Credito_Concedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Pendente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Natureza);
            this.layoutControl_Main.Controls.Add(this.textEdit_Parte);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Vencimento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Aberto);
            this.layoutControl_Main.Controls.Add(this.textEdit_Juros);
            this.layoutControl_Main.Controls.Add(this.textEdit_Obs_Juros);
            this.layoutControl_Main.Controls.Add(this.textEdit_Multa);
            this.layoutControl_Main.Controls.Add(this.textEdit_Obs_Multa);
            this.layoutControl_Main.Controls.Add(this.textEdit_Desconto);
            this.layoutControl_Main.Controls.Add(this.textEdit_Obs_Desconto);
            this.layoutControl_Main.Controls.Add(this.textEdit_Corrigido);
            this.layoutControl_Main.Controls.Add(this.uscBaixa_Avancada_Conta_Sem_Banco);
            this.layoutControl_Main.Controls.Add(this.xtraScrollableControl_Contas);
            this.layoutControl_Main.Controls.Add(this.uscBaixa_Avancada_Conta_Credito);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Compensado);
            this.layoutControl_Main.Controls.Add(this.textEdit_Total_Pago);
            this.layoutControl_Main.Controls.Add(this.textEdit_Credito_Concedido);
            this.layoutControl_Main.Controls.Add(this.textEdit_Total_Pendente);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(429, 73, 650, 441);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(1060, 610);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Natureza
            // 
            this.textEdit_Natureza.Location = new System.Drawing.Point(156, 31);
            this.textEdit_Natureza.Name = "textEdit_Natureza";
            this.textEdit_Natureza.Properties.ReadOnly = true;
            this.textEdit_Natureza.Size = new System.Drawing.Size(110, 20);
            this.textEdit_Natureza.StyleController = this.layoutControl_Main;
            this.textEdit_Natureza.TabIndex = 0;
            this.textEdit_Natureza.TabStop = false;
            // 
            // textEdit_Parte
            // 
            this.textEdit_Parte.Location = new System.Drawing.Point(416, 31);
            this.textEdit_Parte.Name = "textEdit_Parte";
            this.textEdit_Parte.Properties.ReadOnly = true;
            this.textEdit_Parte.Size = new System.Drawing.Size(634, 20);
            this.textEdit_Parte.StyleController = this.layoutControl_Main;
            this.textEdit_Parte.TabIndex = 1;
            this.textEdit_Parte.TabStop = false;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(156, 55);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(370, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 2;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_Vencimento
            // 
            this.textEdit_Vencimento.Location = new System.Drawing.Point(594, 55);
            this.textEdit_Vencimento.Name = "textEdit_Vencimento";
            this.textEdit_Vencimento.Properties.ReadOnly = true;
            this.textEdit_Vencimento.Size = new System.Drawing.Size(173, 20);
            this.textEdit_Vencimento.StyleController = this.layoutControl_Main;
            this.textEdit_Vencimento.TabIndex = 3;
            this.textEdit_Vencimento.TabStop = false;
            // 
            // textEdit_Valor_Aberto
            // 
            this.textEdit_Valor_Aberto.Location = new System.Drawing.Point(156, 106);
            this.textEdit_Valor_Aberto.Name = "textEdit_Valor_Aberto";
            this.textEdit_Valor_Aberto.Properties.ReadOnly = true;
            this.textEdit_Valor_Aberto.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Valor_Aberto.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Aberto.TabIndex = 4;
            this.textEdit_Valor_Aberto.TabStop = false;
            // 
            // textEdit_Juros
            // 
            this.textEdit_Juros.Location = new System.Drawing.Point(156, 130);
            this.textEdit_Juros.Name = "textEdit_Juros";
            this.textEdit_Juros.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Juros.StyleController = this.layoutControl_Main;
            this.textEdit_Juros.TabIndex = 5;
            // 
            // textEdit_Obs_Juros
            // 
            this.textEdit_Obs_Juros.Location = new System.Drawing.Point(557, 130);
            this.textEdit_Obs_Juros.Name = "textEdit_Obs_Juros";
            this.textEdit_Obs_Juros.Size = new System.Drawing.Size(493, 20);
            this.textEdit_Obs_Juros.StyleController = this.layoutControl_Main;
            this.textEdit_Obs_Juros.TabIndex = 6;
            // 
            // textEdit_Multa
            // 
            this.textEdit_Multa.Location = new System.Drawing.Point(156, 154);
            this.textEdit_Multa.Name = "textEdit_Multa";
            this.textEdit_Multa.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Multa.StyleController = this.layoutControl_Main;
            this.textEdit_Multa.TabIndex = 7;
            // 
            // textEdit_Obs_Multa
            // 
            this.textEdit_Obs_Multa.Location = new System.Drawing.Point(557, 154);
            this.textEdit_Obs_Multa.Name = "textEdit_Obs_Multa";
            this.textEdit_Obs_Multa.Size = new System.Drawing.Size(493, 20);
            this.textEdit_Obs_Multa.StyleController = this.layoutControl_Main;
            this.textEdit_Obs_Multa.TabIndex = 8;
            // 
            // textEdit_Desconto
            // 
            this.textEdit_Desconto.Location = new System.Drawing.Point(156, 178);
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Desconto.StyleController = this.layoutControl_Main;
            this.textEdit_Desconto.TabIndex = 9;
            // 
            // textEdit_Obs_Desconto
            // 
            this.textEdit_Obs_Desconto.Location = new System.Drawing.Point(557, 178);
            this.textEdit_Obs_Desconto.Name = "textEdit_Obs_Desconto";
            this.textEdit_Obs_Desconto.Size = new System.Drawing.Size(493, 20);
            this.textEdit_Obs_Desconto.StyleController = this.layoutControl_Main;
            this.textEdit_Obs_Desconto.TabIndex = 10;
            // 
            // textEdit_Corrigido
            // 
            this.textEdit_Corrigido.Location = new System.Drawing.Point(156, 202);
            this.textEdit_Corrigido.Name = "textEdit_Corrigido";
            this.textEdit_Corrigido.Properties.ReadOnly = true;
            this.textEdit_Corrigido.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Corrigido.StyleController = this.layoutControl_Main;
            this.textEdit_Corrigido.TabIndex = 11;
            this.textEdit_Corrigido.TabStop = false;
            // 
            // uscBaixa_Avancada_Conta_Sem_Banco
            // 
            this.uscBaixa_Avancada_Conta_Sem_Banco.Location = new System.Drawing.Point(10, 253);
            this.uscBaixa_Avancada_Conta_Sem_Banco.Name = "uscBaixa_Avancada_Conta_Sem_Banco";
            this.uscBaixa_Avancada_Conta_Sem_Banco.Size = new System.Drawing.Size(596, 22);
            this.uscBaixa_Avancada_Conta_Sem_Banco.TabIndex = 12;
            // 
            // xtraScrollableControl_Contas
            // 
            this.xtraScrollableControl_Contas.Location = new System.Drawing.Point(10, 279);
            this.xtraScrollableControl_Contas.Name = "xtraScrollableControl_Contas";
            this.xtraScrollableControl_Contas.Size = new System.Drawing.Size(596, 196);
            this.xtraScrollableControl_Contas.TabIndex = 13;
            // 
            // uscBaixa_Avancada_Conta_Credito
            // 
            this.uscBaixa_Avancada_Conta_Credito.Location = new System.Drawing.Point(10, 479);
            this.uscBaixa_Avancada_Conta_Credito.Name = "uscBaixa_Avancada_Conta_Credito";
            this.uscBaixa_Avancada_Conta_Credito.Size = new System.Drawing.Size(596, 22);
            this.uscBaixa_Avancada_Conta_Credito.TabIndex = 14;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(704, 253);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(346, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 15;
            // 
            // memoEdit_Historico_Extrato
            // 
            this.memoEdit_Historico_Extrato.Location = new System.Drawing.Point(610, 295);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Size = new System.Drawing.Size(440, 118);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 16;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(756, 417);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(137, 20);
            this.dateEdit_Data.StyleController = this.layoutControl_Main;
            this.dateEdit_Data.TabIndex = 17;
            // 
            // checkEdit_Compensado
            // 
            this.checkEdit_Compensado.Location = new System.Drawing.Point(756, 441);
            this.checkEdit_Compensado.Name = "checkEdit_Compensado";
            this.checkEdit_Compensado.Properties.Caption = "Movimentos já compensados (conciliação OK)";
            this.checkEdit_Compensado.Size = new System.Drawing.Size(294, 20);
            this.checkEdit_Compensado.StyleController = this.layoutControl_Main;
            this.checkEdit_Compensado.TabIndex = 18;
            // 
            // textEdit_Total_Pago
            // 
            this.textEdit_Total_Pago.Location = new System.Drawing.Point(156, 532);
            this.textEdit_Total_Pago.Name = "textEdit_Total_Pago";
            this.textEdit_Total_Pago.Properties.ReadOnly = true;
            this.textEdit_Total_Pago.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Total_Pago.StyleController = this.layoutControl_Main;
            this.textEdit_Total_Pago.TabIndex = 19;
            this.textEdit_Total_Pago.TabStop = false;
            // 
            // textEdit_Credito_Concedido
            // 
            this.textEdit_Credito_Concedido.Location = new System.Drawing.Point(156, 556);
            this.textEdit_Credito_Concedido.Name = "textEdit_Credito_Concedido";
            this.textEdit_Credito_Concedido.Properties.ReadOnly = true;
            this.textEdit_Credito_Concedido.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Credito_Concedido.StyleController = this.layoutControl_Main;
            this.textEdit_Credito_Concedido.TabIndex = 20;
            this.textEdit_Credito_Concedido.TabStop = false;
            // 
            // textEdit_Total_Pendente
            // 
            this.textEdit_Total_Pendente.Location = new System.Drawing.Point(156, 580);
            this.textEdit_Total_Pendente.Name = "textEdit_Total_Pendente";
            this.textEdit_Total_Pendente.Properties.ReadOnly = true;
            this.textEdit_Total_Pendente.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Total_Pendente.StyleController = this.layoutControl_Main;
            this.textEdit_Total_Pendente.TabIndex = 21;
            this.textEdit_Total_Pendente.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Titulo,
            this.layoutControlGroup_Valores,
            this.layoutControlGroup_Movimento,
            this.layoutControlGroup_Resumo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(1060, 610);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Titulo
            // 
            this.layoutControlGroup_Titulo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Titulo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Titulo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Natureza,
            this.layoutControlItem_Parte,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Vencimento,
            this.emptySpaceItem1});
            this.layoutControlGroup_Titulo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Titulo.Name = "layoutControlGroup_Titulo";
            this.layoutControlGroup_Titulo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Titulo.Size = new System.Drawing.Size(1050, 75);
            this.layoutControlGroup_Titulo.Text = "Título";
            // 
            // layoutControlItem_Natureza
            // 
            this.layoutControlItem_Natureza.Control = this.textEdit_Natureza;
            this.layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
            this.layoutControlItem_Natureza.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Natureza.Text = "Natureza:";
            this.layoutControlItem_Natureza.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Parte
            // 
            this.layoutControlItem_Parte.Control = this.textEdit_Parte;
            this.layoutControlItem_Parte.Location = new System.Drawing.Point(260, 0);
            this.layoutControlItem_Parte.Name = "layoutControlItem_Parte";
            this.layoutControlItem_Parte.Size = new System.Drawing.Size(784, 24);
            this.layoutControlItem_Parte.Text = "Beneficiário:";
            this.layoutControlItem_Parte.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(520, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.textEdit_Vencimento;
            this.layoutControlItem_Vencimento.Location = new System.Drawing.Point(520, 24);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Size = new System.Drawing.Size(241, 24);
            this.layoutControlItem_Vencimento.Text = "Vencimento:";
            this.layoutControlItem_Vencimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vencimento.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Vencimento.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(761, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(283, 24);
            // 
            // layoutControlGroup_Valores
            // 
            this.layoutControlGroup_Valores.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Valores.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Valores.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Valor_Aberto,
            this.emptySpaceItem_Valor_Aberto,
            this.layoutControlItem_Juros,
            this.layoutControlItem_Obs_Juros,
            this.layoutControlItem_Multa,
            this.layoutControlItem_Obs_Multa,
            this.layoutControlItem_Desconto,
            this.layoutControlItem_Obs_Desconto,
            this.layoutControlItem_Corrigido,
            this.emptySpaceItem_Corrigido});
            this.layoutControlGroup_Valores.Location = new System.Drawing.Point(0, 75);
            this.layoutControlGroup_Valores.Name = "layoutControlGroup_Valores";
            this.layoutControlGroup_Valores.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Valores.Size = new System.Drawing.Size(1050, 147);
            this.layoutControlGroup_Valores.Text = "Valor a Pagar";
            // 
            // layoutControlItem_Valor_Aberto
            // 
            this.layoutControlItem_Valor_Aberto.Control = this.textEdit_Valor_Aberto;
            this.layoutControlItem_Valor_Aberto.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Valor_Aberto.Name = "layoutControlItem_Valor_Aberto";
            this.layoutControlItem_Valor_Aberto.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Valor_Aberto.Text = "Valor em aberto (líquido):";
            this.layoutControlItem_Valor_Aberto.TextSize = new System.Drawing.Size(134, 13);
            // 
            // emptySpaceItem_Valor_Aberto
            // 
            this.emptySpaceItem_Valor_Aberto.Location = new System.Drawing.Point(480, 0);
            this.emptySpaceItem_Valor_Aberto.Name = "emptySpaceItem_Valor_Aberto";
            this.emptySpaceItem_Valor_Aberto.Size = new System.Drawing.Size(564, 24);
            // 
            // layoutControlItem_Juros
            // 
            this.layoutControlItem_Juros.Control = this.textEdit_Juros;
            this.layoutControlItem_Juros.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Juros.Name = "layoutControlItem_Juros";
            this.layoutControlItem_Juros.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Juros.Text = "(+) Juros:";
            this.layoutControlItem_Juros.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Obs_Juros
            // 
            this.layoutControlItem_Obs_Juros.Control = this.textEdit_Obs_Juros;
            this.layoutControlItem_Obs_Juros.Location = new System.Drawing.Point(480, 24);
            this.layoutControlItem_Obs_Juros.Name = "layoutControlItem_Obs_Juros";
            this.layoutControlItem_Obs_Juros.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItem_Obs_Juros.Text = "Observação:";
            this.layoutControlItem_Obs_Juros.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Obs_Juros.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItem_Obs_Juros.TextToControlDistance = 5;
            // 
            // layoutControlItem_Multa
            // 
            this.layoutControlItem_Multa.Control = this.textEdit_Multa;
            this.layoutControlItem_Multa.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Multa.Name = "layoutControlItem_Multa";
            this.layoutControlItem_Multa.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Multa.Text = "(+) Multa:";
            this.layoutControlItem_Multa.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Obs_Multa
            // 
            this.layoutControlItem_Obs_Multa.Control = this.textEdit_Obs_Multa;
            this.layoutControlItem_Obs_Multa.Location = new System.Drawing.Point(480, 48);
            this.layoutControlItem_Obs_Multa.Name = "layoutControlItem_Obs_Multa";
            this.layoutControlItem_Obs_Multa.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItem_Obs_Multa.Text = "Observação:";
            this.layoutControlItem_Obs_Multa.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Obs_Multa.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItem_Obs_Multa.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.textEdit_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Desconto.Text = "(-) Desconto:";
            this.layoutControlItem_Desconto.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Obs_Desconto
            // 
            this.layoutControlItem_Obs_Desconto.Control = this.textEdit_Obs_Desconto;
            this.layoutControlItem_Obs_Desconto.Location = new System.Drawing.Point(480, 72);
            this.layoutControlItem_Obs_Desconto.Name = "layoutControlItem_Obs_Desconto";
            this.layoutControlItem_Obs_Desconto.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItem_Obs_Desconto.Text = "Observação:";
            this.layoutControlItem_Obs_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Obs_Desconto.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItem_Obs_Desconto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Corrigido
            // 
            this.layoutControlItem_Corrigido.Control = this.textEdit_Corrigido;
            this.layoutControlItem_Corrigido.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Corrigido.Name = "layoutControlItem_Corrigido";
            this.layoutControlItem_Corrigido.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Corrigido.Text = "(=) Valor corrigido:";
            this.layoutControlItem_Corrigido.TextSize = new System.Drawing.Size(134, 13);
            // 
            // emptySpaceItem_Corrigido
            // 
            this.emptySpaceItem_Corrigido.Location = new System.Drawing.Point(480, 96);
            this.emptySpaceItem_Corrigido.Name = "emptySpaceItem_Corrigido";
            this.emptySpaceItem_Corrigido.Size = new System.Drawing.Size(564, 24);
            // 
            // layoutControlGroup_Movimento
            // 
            this.layoutControlGroup_Movimento.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Movimento.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Movimento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Sem_Banco,
            this.layoutControlItem_Contas,
            this.layoutControlItem_Credito,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Extrato,
            this.layoutControlItem_Data,
            this.layoutControlItem_Compensado,
            this.emptySpaceItem_Movimento,
            this.emptySpaceItem2});
            this.layoutControlGroup_Movimento.Location = new System.Drawing.Point(0, 222);
            this.layoutControlGroup_Movimento.Name = "layoutControlGroup_Movimento";
            this.layoutControlGroup_Movimento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Movimento.Size = new System.Drawing.Size(1050, 279);
            this.layoutControlGroup_Movimento.Text = "Movimento de Baixa (informe o valor recebido em cada uma das contas)";
            // 
            // layoutControlItem_Sem_Banco
            // 
            this.layoutControlItem_Sem_Banco.Control = this.uscBaixa_Avancada_Conta_Sem_Banco;
            this.layoutControlItem_Sem_Banco.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Sem_Banco.Name = "layoutControlItem_Sem_Banco";
            this.layoutControlItem_Sem_Banco.Size = new System.Drawing.Size(600, 26);
            this.layoutControlItem_Sem_Banco.TextVisible = false;
            // 
            // layoutControlItem_Contas
            // 
            this.layoutControlItem_Contas.Control = this.xtraScrollableControl_Contas;
            this.layoutControlItem_Contas.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Contas.Name = "layoutControlItem_Contas";
            this.layoutControlItem_Contas.Size = new System.Drawing.Size(600, 200);
            this.layoutControlItem_Contas.TextVisible = false;
            // 
            // layoutControlItem_Credito
            // 
            this.layoutControlItem_Credito.Control = this.uscBaixa_Avancada_Conta_Credito;
            this.layoutControlItem_Credito.Location = new System.Drawing.Point(0, 226);
            this.layoutControlItem_Credito.Name = "layoutControlItem_Credito";
            this.layoutControlItem_Credito.Size = new System.Drawing.Size(600, 26);
            this.layoutControlItem_Credito.TextVisible = false;
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(444, 24);
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(89, 13);
            this.layoutControlItem_Historico_Bancario.TextToControlDistance = 5;
            // 
            // layoutControlItem_Historico_Extrato
            // 
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new System.Drawing.Point(600, 24);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new System.Drawing.Size(444, 140);
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Historico_Extrato.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Historico_Extrato.TextSize = new System.Drawing.Size(99, 13);
            this.layoutControlItem_Historico_Extrato.TextToControlDistance = 5;
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(600, 164);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(287, 24);
            this.layoutControlItem_Data.Text = "Data da baixa e do extrato:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Compensado
            // 
            this.layoutControlItem_Compensado.Control = this.checkEdit_Compensado;
            this.layoutControlItem_Compensado.Location = new System.Drawing.Point(600, 188);
            this.layoutControlItem_Compensado.Name = "layoutControlItem_Compensado";
            this.layoutControlItem_Compensado.Size = new System.Drawing.Size(444, 24);
            this.layoutControlItem_Compensado.Text = "Compensado:";
            this.layoutControlItem_Compensado.TextSize = new System.Drawing.Size(134, 13);
            // 
            // emptySpaceItem_Movimento
            // 
            this.emptySpaceItem_Movimento.Location = new System.Drawing.Point(600, 212);
            this.emptySpaceItem_Movimento.Name = "emptySpaceItem_Movimento";
            this.emptySpaceItem_Movimento.Size = new System.Drawing.Size(444, 40);
            // 
            // layoutControlGroup_Resumo
            // 
            this.layoutControlGroup_Resumo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Resumo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Resumo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Total_Pago,
            this.layoutControlItem_Credito_Concedido,
            this.layoutControlItem_Total_Pendente,
            this.emptySpaceItem_Resumo});
            this.layoutControlGroup_Resumo.Location = new System.Drawing.Point(0, 501);
            this.layoutControlGroup_Resumo.Name = "layoutControlGroup_Resumo";
            this.layoutControlGroup_Resumo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Resumo.Size = new System.Drawing.Size(1050, 99);
            this.layoutControlGroup_Resumo.Text = "Resumo da Baixa";
            // 
            // layoutControlItem_Total_Pago
            // 
            this.layoutControlItem_Total_Pago.Control = this.textEdit_Total_Pago;
            this.layoutControlItem_Total_Pago.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Total_Pago.Name = "layoutControlItem_Total_Pago";
            this.layoutControlItem_Total_Pago.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Total_Pago.Text = "Total pago:";
            this.layoutControlItem_Total_Pago.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Credito_Concedido
            // 
            this.layoutControlItem_Credito_Concedido.Control = this.textEdit_Credito_Concedido;
            this.layoutControlItem_Credito_Concedido.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Credito_Concedido.Name = "layoutControlItem_Credito_Concedido";
            this.layoutControlItem_Credito_Concedido.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Credito_Concedido.Text = "Crédito concedido:";
            this.layoutControlItem_Credito_Concedido.TextSize = new System.Drawing.Size(134, 13);
            // 
            // layoutControlItem_Total_Pendente
            // 
            this.layoutControlItem_Total_Pendente.Control = this.textEdit_Total_Pendente;
            this.layoutControlItem_Total_Pendente.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Total_Pendente.Name = "layoutControlItem_Total_Pendente";
            this.layoutControlItem_Total_Pendente.Size = new System.Drawing.Size(480, 24);
            this.layoutControlItem_Total_Pendente.Text = "Total pendente:";
            this.layoutControlItem_Total_Pendente.TextSize = new System.Drawing.Size(134, 13);
            // 
            // emptySpaceItem_Resumo
            // 
            this.emptySpaceItem_Resumo.Location = new System.Drawing.Point(480, 0);
            this.emptySpaceItem_Resumo.Name = "emptySpaceItem_Resumo";
            this.emptySpaceItem_Resumo.Size = new System.Drawing.Size(564, 72);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(887, 164);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(157, 24);
            // 
            // frmBaixa_Avancada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 610);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmBaixa_Avancada";
            this.Text = "Baixa Avançada";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Aberto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Juros.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Juros.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Multa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Multa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Obs_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Corrigido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Pago.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Credito_Concedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Pendente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Aberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valor_Aberto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Juros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Juros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Multa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Multa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Obs_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Corrigido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Corrigido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sem_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Credito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Pago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Credito_Concedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Pendente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Natureza;
        private DevExpress.XtraEditors.TextEdit textEdit_Parte;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Vencimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Aberto;
        private DevExpress.XtraEditors.TextEdit textEdit_Juros;
        private DevExpress.XtraEditors.TextEdit textEdit_Obs_Juros;
        private DevExpress.XtraEditors.TextEdit textEdit_Multa;
        private DevExpress.XtraEditors.TextEdit textEdit_Obs_Multa;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Obs_Desconto;
        private DevExpress.XtraEditors.TextEdit textEdit_Corrigido;
        private uscBaixa_Avancada_Conta uscBaixa_Avancada_Conta_Sem_Banco;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl_Contas;
        private uscBaixa_Avancada_Conta uscBaixa_Avancada_Conta_Credito;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico_Extrato;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Compensado;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Pago;
        private DevExpress.XtraEditors.TextEdit textEdit_Credito_Concedido;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Pendente;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Valores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Aberto;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Valor_Aberto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Juros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs_Juros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Multa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs_Multa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Obs_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Corrigido;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Corrigido;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sem_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Credito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Compensado;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Movimento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Pago;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Credito_Concedido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Pendente;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Resumo;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
