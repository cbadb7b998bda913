/*
 * Collects a percentage or a new value, a start month and a note from the user, then applies them
 * to the IDs given to the constructor. The constructor fills the editors and passes Confirmar as
 * the action for the Ok setting. Confirmar checks the input, asks the user to confirm, and calls
 * Reajustar_Masa over its own connection. The dialog closes with OK only when that call reports no
 * error.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos {
    /// <summary>
    /// Form para aplicação em lote de um novo valor ou percentual de reajuste nos eventos
    /// selecionados, a partir de uma competência
    /// (<see cref="Cadastro_Contrato_Evento.Reajustar_Massa"/>).
    /// </summary>
    public partial class frmCALTARIX_Reajuste_Massa : XtraForm {
        //
        // Constantes Privadas
        //
        private const string cntPercentual = "P";
        /// <summary>
        /// Keys of the two combo items; Confirmar treats any key other than cntPercentual as
        /// new-value mode.
        /// </summary>
        private const string cntValor = "V";

        //
        // Atributos
        //
        private List<string> myIDs;
        /// <summary>
        /// Shown in the label and used as the first line of the confirmation text.
        /// </summary>
        private string myResumo;

        //
        // Construtor
        //
        public frmCALTARIX_Reajuste_Massa(List<string> listIDs, string sResumo) {
            InitializeComponent();
            myIDs = listIDs;
            myResumo = sResumo;
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Confirmar);
            labelControl_Resumo.Text = sResumo;
            ((RepositoryItemButtonEdit)comboBoxEdit_Tipo.Properties).TextEditStyle = TextEditStyles.HideTextEditor;
            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item(cntPercentual, "Percentual (%)");
            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item(cntValor, "Novo Valor");
            // Index 0 is the percentage item, so percentage mode is the default.
            comboBoxEdit_Tipo.SelectedIndex = 0;
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00##");
            // The default start is the competence computed from today's date.
            dateEdit_Inicio.DateTime = Cadastro_Contrato_Evento.Competencia(DateTime.Today);
            // Focus is set on Shown because the editor cannot take focus before the form is
            // visible.
            Shown += (s, e) => { textEdit_Valor.Focus(); };
        }

        //
        // Métodos Privados
        //
        private void Confirmar() {
            bool bPercentual = (comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave == cntPercentual);
            decimal dValor = (textEdit_Valor.CALTARIX_ToDecimal());

            if (dateEdit_Inicio.EditValue == null) {
                Util.Mensagem.Exibir_Aviso("Informe a competência em que o valor começa.");
                return;
            }
            // Zero is rejected only as a percentage, so a new value of zero is accepted.
            if ((dValor == decimal.Zero) && (bPercentual)) {
                Util.Mensagem.Exibir_Aviso("Informe o percentual do reajuste.");
                return;
            }
            // A negative value is rejected only as a new value, so a negative percentage passes.
            if ((dValor < decimal.Zero) && (!bPercentual)) {
                Util.Mensagem.Exibir_Aviso("O novo valor não pode ser negativo.");
                return;
            }
            DateTime dInicio = Cadastro_Contrato_Evento.Competencia(dateEdit_Inicio.DateTime);
            // For example, 5.5 in percentage mode gives "reajuste de 5.5000%", with separators set
            // by the current culture.
            string sOperacao = (bPercentual)
                                   ? "reajuste de " + dValor.ToString("N4") + "%"
                                   : "novo valor de " + dValor.ToString("N2");
            string sConfirma = myResumo + Environment.NewLine + "Operação: " + sOperacao +
                               ", a partir de " + dInicio.ToString("MM/yyyy") + ".";
            // More than one ID gets the critical confirmation box; a single ID gets a plain yes/no
            // question, where No cancels.
            if (myIDs.Count > 1) {
                Componentes.CALTARIXFormularios.CALTARIXFormularios caixaDialogo = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                if (!caixaDialogo.CALTARIX_Exibir_Confirmacao_Critica("Reajuste em massa", sConfirma)) {
                    return;
                }
            } else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sConfirma) == System.Windows.Forms.DialogResult.No) {
                return;
            }

            Cadastro_Contrato_Evento cEvento = new Cadastro_Contrato_Evento(Util.Sessao.Sessao_Atual);
            CALTARIX.ConexaoSqlClient conexao = null;
            Exception erro = null;
            // An error returned by Reajustar_Massa and an exception thrown here both end up in
            // erro, so one handler below deals with both.
            try {
                Util.Trabalho.Iniciar(true);
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                cEvento.Conexao = conexao;
                erro = cEvento.Reajustar_Massa(myIDs, dInicio, bPercentual, dValor, textEdit_Observacoes.Text.Trim());
            } catch (Exception excecao) {
                erro = excecao;
            } finally {
                Util.Trabalho.Descansar();
                // The connection is closed only if it is still open, and it is detached from
                // cEvento in every case.
                if ((conexao != null) && (conexao.Estado_Conexao == System.Data.ConnectionState.Open)) {
                    conexao.Fechar();
                }
                cEvento.Conexao = null;
            }
            // On error the dialog stays open with the user's input, so the user can correct it and
            // confirm again.
            if (erro != null) {
                Util.Erros.Processar_Erro(erro, null);
            } else {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }
    }
}
