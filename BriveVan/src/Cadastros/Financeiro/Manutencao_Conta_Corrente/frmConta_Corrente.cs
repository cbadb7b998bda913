/*
 * Edits one bank account record. The constructor sets up the bank and branch lookups, the CNAB
 * type options, the required-field validation and the log panel. `Carregar` fills the controls
 * from `clsConta_Bancaria` when `ID` names an existing record, and locks the fields that identify
 * the account. `Salvar` copies the controls back into a new object and hands it to the business
 * save routine. For an account that already existed, it then offers to copy the Nosso Número
 * sequence when the CNAB type changed. Callers set `ID` and call `Carregar` before showing the
 * form; the CNAB key captured at load is what the post-save check compares against.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using CALTARIX;
using DevExpress.Utils.CommonDialogs;


namespace BriveVan.Cadastros.Financeiro.Manutencao_Conta_Corrente
{
    public partial class frmConta_Corrente : XtraForm
    {
        #region Variaveis
        /// <summary>
        /// Combo key ("0", "240" or "400") selected after loading the record. It stays empty for a
        /// new account and is passed to `Troca_Tipo_CNAB.Verificar` as the old type.
        /// </summary>
        private string myTipo_CNAB_Carregado = string.Empty; // Tipo de CNAB gravado no banco
        /// <summary>
        /// `Int32.MinValue` marks a new account. `Salvar` sends it as-is to the object and skips
        /// the sequence-copy offer in that case.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;
        
        /// <summary>
        /// Created with the form and docked into the Log tab during setup, but only filled with
        /// entries by `Carregar`.
        /// </summary>
        private BriveVan._Painel_Controle.Eventos.uscEventos_Log myLog = new BriveVan._Painel_Controle.Eventos.uscEventos_Log();

        #endregion

        #region CONSTRUTOR

        public frmConta_Corrente()
        {
            // Must run first, since `Inicializar_Componentes` and the handlers below use the
            // designer-created controls.
            InitializeComponent();

            Inicializar_Componentes();

            // The switch is read-only in the designer, so it only mirrors this date: clearing the
            // closing date shows "Conta Ativa", setting one shows "Conta Inativa".
            dateEdit_Encerramento.DateTimeChanged += (s, e) =>
            {
                toggleSwitch_Situacao.IsOn = dateEdit_Encerramento.EditValue == null;
            };

            simpleButton_Browse.Click += (s, e) =>
                {
                    xtraFolderBrowserDialog.DialogStyle = FolderBrowserDialogStyle.Wide;
                    xtraFolderBrowserDialog.Description = "Selecione a pasta para Remessa CNAB";
                    if (xtraFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The remessa field is read-only, so the user can only fill it here. The
                        // path is upper-cased and always ends with a backslash, e.g. C:\Remessa
                        // becomes C:\REMESSA\.
                        textEdit_Local_Remessa.Text = xtraFolderBrowserDialog.SelectedPath.ToUpper();

                        if (!textEdit_Local_Remessa.Text.EndsWith(@"\"))
                        {
                            textEdit_Local_Remessa.Text += @"\";
                        }
                    }
                };
        }

        #endregion

        #region METODOS

        private void Inicializar_Componentes()
        {
            // Passes `Salvar` as the action for the form's Salvar button configuration.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            // One connection serves both lookup loads and is closed right after, so the lists are
            // read once per form instance.
            CALTARIX.ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Banco
            caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Carregar(oCon);

            // Filial
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(oCon);

            oCon.Fechar();

            // CNAB
            comboBoxEdit_Tipo_CNAB.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // These keys are the same strings matched in the switches of `Carregar` and `Salvar`;
            // a new CNAB type must be added in all three places.
            comboBoxEdit_Tipo_CNAB.CALTARIX_Adicionar_Item("0", "N/A");
            comboBoxEdit_Tipo_CNAB.CALTARIX_Adicionar_Item("240", "240");
            comboBoxEdit_Tipo_CNAB.CALTARIX_Adicionar_Item("400", "400");
            // New accounts start at "N/A". `HideTextEditor` above keeps the user from typing a
            // value outside the list.
            comboBoxEdit_Tipo_CNAB.SelectedIndex = 0;

            // Validação
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Agencia_Numero);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Conta);
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Abertura);
            // `Salvar` runs the same validator without arguments and stops when it returns false,
            // so these five controls are the required fields.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);


            // Log
            myLog.Dock = DockStyle.Fill;
            xtraUserControl_Log.Controls.Add(myLog);
            // The Log tab stays hidden for new accounts; `Carregar` shows it only when the record
            // is found.
            layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Requires `ID` to be set first. Filial, bank, agency and account number are locked so an
        /// existing account cannot change identity. If the record is not found, no field is filled,
        /// the Log tab stays hidden and the connection is still closed.
        /// </summary>
        public void Carregar()
        {
            // Colocar esses filtros em ReadOnly.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
            caltarixFiltro_Banco_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
            textEdit_Agencia_Numero.ReadOnly = true;
            textEdit_Conta.ReadOnly = true;

            CALTARIX.ConexaoSqlClient oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsConta_Bancaria oObj = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, oCon);
            oObj.ID = this.ID;
            if (oObj.Carregar())
            {
                caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = oObj.Filial;
                caltarixFiltro_Banco_searchLookUpEdit.Banco = oObj.Banco;
                textEdit_Agencia_Numero.Text = oObj.Agencia;
                textEdit_Conta.Text = oObj.Numero;

                // The object uses `DateTime.MinValue` for "no closing date". It maps to an empty
                // editor, which the `DateTimeChanged` handler turns into an active switch.
                if (oObj.Data_Encerramento != DateTime.MinValue)
                {
                    dateEdit_Encerramento.DateTime = oObj.Data_Encerramento;
                }
                else
                {
                    dateEdit_Encerramento.EditValue = null;
                }

                textEdit_Titular.Text = oObj.Titular;
                textEdit_Agencia_Nome.Text = oObj.Nome_Agencia;
                dateEdit_Abertura.DateTime = oObj.Data_Abertura;
                caltarixTextEditNumero_Limite.Valor = oObj.Limite;
                textEdit_Conta_Contabil.Text = oObj.Conta_Contabil;
                textEdit_Gerente_Nome.Text = oObj.Gerente_Nome;
                textEdit_Gerente_Email.Text = oObj.Gerente_Email;
                textEdit_Gerente_Telefone.Text = oObj.Gerente_Fone;
                textEdit_Local_Remessa.Text = oObj.Caminho_CNAB;

                // CNAB
                switch(oObj.Tipo_CNAB_Receber)
                {
                    case clsConta_Bancaria.eTipo_CNAB_Receber.Nenhum:
                        comboBoxEdit_Tipo_CNAB.CALTARIX_Posicionar_Item("0");
                        break;

                    case clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_240:
                        comboBoxEdit_Tipo_CNAB.CALTARIX_Posicionar_Item("240");
                        break;

                    case clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_400:
                        comboBoxEdit_Tipo_CNAB.CALTARIX_Posicionar_Item("400");
                        break;

                    // Any enum value without a matching key falls back to "N/A".
                    default:
                        comboBoxEdit_Tipo_CNAB.CALTARIX_Posicionar_Item("0");
                        break;
                }
                // Read back from the combo rather than the enum, so it has the same key format
                // that `Salvar` later passes as the new type.
                myTipo_CNAB_Carregado = comboBoxEdit_Tipo_CNAB.CALTARIX_Pegar_Item().Chave;

                textEdit_Prefixo_CNAB.Text = oObj.Prefixo_CNAB;

                // Observações
                memoEdit_Observacoes.Text = oObj.Observacoes;

                // Restrição cheque
                switch (oObj.Restricao_Cheque)
                {
                    case clsConta_Bancaria.eRestrCheque.Livre:
                        radioGroup_Restricao.EditValue = "LIVRE";
                        break;
                    case clsConta_Bancaria.eRestrCheque.Apenas_Cheque:
                        radioGroup_Restricao.EditValue = "CHEQUE";
                        break;
                    case clsConta_Bancaria.eRestrCheque.Cheque_Probido:
                        radioGroup_Restricao.EditValue = "ESPECIE";
                        break;

                    // The strings match the designer's radio items; an unmatched enum value shows
                    // "Sem Restrição".
                    default:
                        radioGroup_Restricao.EditValue = "LIVRE";
                        break;
                }


                // Rerun after filling, so the loaded values meet the validator.
                caltarixValidacao.CALTARIX_Executar_Validacao(false);

                layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Uses the same connection before it is closed below.
                myLog.Carregar_Conta_Corrente(oObj.Pkey, oCon);
            }
            oCon.Fechar();

        }

        /// <summary>
        /// Stops silently when validation fails. On a save error the form stays open; on success it
        /// closes with OK, so the caller can tell a save happened.
        /// </summary>
        private void Salvar()
        {
            // Regras
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }




            CALTARIX.ConexaoSqlClient oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            clsConta_Bancaria oObj = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, oCon);
            oObj.ID = this.ID;
            oObj.Filial = caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial;
            oObj.Banco = caltarixFiltro_Banco_searchLookUpEdit.Banco;
            oObj.Agencia = textEdit_Agencia_Numero.Text;
            oObj.Numero = textEdit_Conta.Text;

            // Inverse of the mapping in `Carregar`: an empty editor is stored as
            // `DateTime.MinValue`.
            if (dateEdit_Encerramento.EditValue == null)
            {
                oObj.Data_Encerramento = DateTime.MinValue;
            }
            else
            {
                oObj.Data_Encerramento = dateEdit_Encerramento.DateTime;
            }


            oObj.Titular = textEdit_Titular.Text;
            oObj.Nome_Agencia = textEdit_Agencia_Nome.Text;
            oObj.Data_Abertura = dateEdit_Abertura.DateTime;
            oObj.Limite = caltarixTextEditNumero_Limite.Valor;

            oObj.Conta_Contabil = textEdit_Conta_Contabil.Text;
            oObj.Gerente_Nome = textEdit_Gerente_Nome.Text;
            oObj.Gerente_Email = textEdit_Gerente_Email.Text;
            oObj.Gerente_Fone = textEdit_Gerente_Telefone.Text;
            oObj.Caminho_CNAB = textEdit_Local_Remessa.Text;

            // CNAB
            string sTipo_CNAB_Novo = comboBoxEdit_Tipo_CNAB.CALTARIX_Pegar_Item().Chave;
            // The key is kept in `sTipo_CNAB_Novo` because the copy offer after the save needs it.
            switch (sTipo_CNAB_Novo)
            {
                case "0":
                    oObj.Tipo_CNAB_Receber = clsConta_Bancaria.eTipo_CNAB_Receber.Nenhum;
                    break;

                case "240":
                    oObj.Tipo_CNAB_Receber = clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_240;
                    break;

                case "400":
                    oObj.Tipo_CNAB_Receber = clsConta_Bancaria.eTipo_CNAB_Receber.CNAB_400;
                    break;

                default:
                    // Nao definido
                    oObj.Tipo_CNAB_Receber = clsConta_Bancaria.eTipo_CNAB_Receber.Nenhum;
                    break;
            }
            oObj.Prefixo_CNAB = textEdit_Prefixo_CNAB.Text;
            oObj.Observacoes = memoEdit_Observacoes.Text;

            // Restrição do Cheque
            if (radioGroup_Restricao.EditValue.ToString() == "LIVRE")
            {
                oObj.Restricao_Cheque = clsConta_Bancaria.eRestrCheque.Livre;
            }else if (radioGroup_Restricao.EditValue.ToString() == "CHEQUE")
            {
                oObj.Restricao_Cheque = clsConta_Bancaria.eRestrCheque.Apenas_Cheque;
            }
            else if(radioGroup_Restricao.EditValue.ToString() == "ESPECIE")
            {
                oObj.Restricao_Cheque = clsConta_Bancaria.eRestrCheque.Cheque_Probido;
            }
            else
            {
                // Any other radio value is stored as `Livre`.
                oObj.Restricao_Cheque = clsConta_Bancaria.eRestrCheque.Livre;
            }


            try
            {
                // The save reports failure by returning an exception, and may also throw. Both
                // cases end the same way, and `finally` closes the connection on every path,
                // including the early returns.
                System.Exception Ex = BriveVan.Negocios.Financeiro.Conta_Corrente.Conta_Corrente_Cadastro.Salvar(oObj, this.GetType().FullName + ".Salvar()", oCon);

                if (Ex != null)
                {
                    Util.Erros.Processar_Erro(Ex);
                    return;
                }
            }
            catch (Exception Ex)
            {
                Util.Erros.Processar_Erro(Ex);
                return;
            }
            finally
            {
                oCon.Fechar();
            }

            //------------------------------------------------------
            // Oferece copiar o sequencial do Nosso Número do padrão
            // antigo para o novo, quando a conta já existia.
            if (this.ID != Int32.MinValue)
            {
                // Reached only after a successful save of an account that already had an ID. It
                // runs after the connection above was closed and does not use it.
                Oferecer_Copia_Sequencial(sTipo_CNAB_Novo);
            }
            //------------------------------------------------------

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Verifica a troca do Tipo CNAB de uma conta existente e, se houver
        /// o que copiar, pergunta ao usuário se deve copiar o sequencial do
        /// Nosso Número do padrão antigo para o novo.
        ///
        /// Erros são exibidos e o método sai; a conta já foi salva.
        /// </summary>
        private void Oferecer_Copia_Sequencial(string sTipo_Novo)
        {
            try
            {
                BriveVan.Negocios.Financeiro.CNAB.Troca_Tipo_CNAB oResumo;
                // `oResumo` comes back null when the change leaves nothing to copy, e.g. when the
                // old and new keys lead to no copy.
                System.Exception Ex = BriveVan.Negocios.Financeiro.CNAB.Troca_Tipo_CNAB.Verificar(
                        this.ID, this.myTipo_CNAB_Carregado, sTipo_Novo, out oResumo);
                if (Ex != null)
                {
                    Util.Erros.Processar_Erro(Ex);
                    return;
                }

                if (oResumo == null)
                {
                    return; // nada a copiar
                }

                // The copy happens only after the user answers Yes to the question text built by
                // `Verificar`.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(oResumo.Pergunta) != DialogResult.Yes)
                {
                    return;
                }

                string sResultado;
                // `sResultado` is the value shown to the user in the confirmation message below.
                Ex = oResumo.Copiar(this.ID, out sResultado);
                if (Ex != null)
                {
                    Util.Erros.Processar_Erro(Ex);
                    return;
                }

                Util.Mensagem.Exibir_Informacao("Sequencial do Nosso Número do padrão " +
                        oResumo.Tipo_Novo + " gravado com " + sResultado +
                        ". O próximo boleto desta conta continua a partir dele.");
            }
            catch (Exception Ex)
            {
                // Every failure ends here or in an earlier return, so control always goes back to
                // `Salvar`, which still closes the form with OK since the account was saved.
                Util.Erros.Processar_Erro(Ex);
            }
        }
        #endregion
    }

}
