/*
 * Shows a dialog that reads the FINANCEIRO allowed period into two date editors and writes new
 * start and end dates, with trimmed notes, through clsPeriodo_Permitido. Loading and saving each
 * open their own connection and close it in a finally block. Salvar checks the validator, the date
 * order and a Yes/No question, in that order, before it saves.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan;

#endregion

namespace BriveVan.Financeiro.Periodo_Permitido {
    public partial class frmPeriodo_Permitido : XtraForm {
        public frmPeriodo_Permitido() { InitializeComponent(); Inicializar_Componentes(); }

        private void Inicializar_Componentes() {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, this.Salvar, false);

            // Both date editors go to the validator, so Salvar stops early while either one fails
            // its check.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Data_Inicial, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Data_Final, "");

            CALTARIX.ConexaoSqlClient cnx = null;
            try {
                cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPeriodo_Permitido pp = new clsPeriodo_Permitido(Util.Sessao.Sessao_Atual, cnx) {
                    ID = "FINANCEIRO"
                };
                // If Carregar returns false, the editors keep their null EditValue from the
                // designer and the user starts with empty dates.
                if (pp.Carregar()) {
                    this.dateEdit_Data_Inicial.DateTime = pp.Data_Inicial;
                    this.dateEdit_Data_Final.DateTime = pp.Data_Final;
                }
            } catch (Exception ex) {
                Util.Erros.Processar_Erro(ex);
            } finally {
                if (cnx != null) {
                    cnx.Fechar();
                }
            }

            // Running validation right after loading flags any editor that is still empty before
            // the user acts.
            this.caltarixValidacao.CALTARIX_Executar_Validacao();
        }

        private void Salvar() {
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao()) {
                return;
            }

            // Only the Date parts are compared, so the time of day is ignored and equal dates pass
            // as a one-day period.
            if (this.dateEdit_Data_Final.DateTime.Date < this.dateEdit_Data_Inicial.DateTime.Date) {
                Util.Mensagem.Exibir_Aviso("A data final não pode ser anterior à data inicial.");
                return;
            }

            // Only an explicit No cancels; any other answer goes on to save.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a alteração do período permitido? Movimentações financeiras fora dele ficarão bloqueadas.") == DialogResult.No) {
                return;
            }

            CALTARIX.ConexaoSqlClient cnx = null;
            try {
                Util.Trabalho.Iniciar(true);
                cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPeriodo_Permitido pp = new clsPeriodo_Permitido(Util.Sessao.Sessao_Atual, cnx) {
                    ID = "FINANCEIRO"
                };
                pp.Alterar(this.dateEdit_Data_Inicial.DateTime, this.dateEdit_Data_Final.DateTime, this.memoEdit_Observacoes.Text.Trim());
                // Descansar is also called in the catch block, so the busy state started by
                // Iniciar ends whether or not Alterar throws.
                Util.Trabalho.Descansar();

                // An OK result tells the caller that the period changed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            } catch (Exception ex) {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            } finally {
                if (cnx != null) {
                    cnx.Fechar();
                }
            }
        }
    }
}
