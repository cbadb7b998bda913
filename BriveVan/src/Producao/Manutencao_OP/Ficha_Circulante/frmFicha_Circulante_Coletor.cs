// Written from its caller (uscFicha_Circulante_Rotas_Ficha): no part holds the dialog that suspends the shop-floor
// collector module for one operation of the route sheet or for a whole schedule, or releases it. It asks whether to
// suspend, the reason and the message the collector shows; the caller hands them to the business layer
// (Ficha.Suspender_Modulo_Coletor_Apos / Ordem_Producao_Programacao.Suspender_Modulo_Coletor, or their release).
// A schedule's current state is loaded from the schedule; no part loads one operation's state by its key, so for an
// operation the dialog starts on "suspend".
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    public class frmFicha_Circulante_Coletor : XtraForm
    {
        private readonly CheckEdit checkEdit_Suspender = new CheckEdit { Text = "Suspender o módulo coletor", Checked = true };
        private readonly TextEdit textEdit_Motivo = new TextEdit();
        private readonly MemoEdit memoEdit_Mensagem = new MemoEdit();

        public bool Suspender => checkEdit_Suspender.Checked;
        public string Motivo => textEdit_Motivo.Text?.Trim() ?? string.Empty;
        public string Mensagem => memoEdit_Mensagem.Text?.Trim() ?? string.Empty;

        public frmFicha_Circulante_Coletor()
        {
            Text = "Suspensão de Módulo Coletor";
            Width = 520;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            campos.Controls.Add(checkEdit_Suspender, 1, 0);
            campos.Controls.Add(new LabelControl { Text = "Motivo", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            campos.Controls.Add(textEdit_Motivo, 1, 1);
            campos.Controls.Add(new LabelControl { Text = "Mensagem", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            campos.Controls.Add(memoEdit_Mensagem, 1, 2);
            textEdit_Motivo.Dock = DockStyle.Fill;
            memoEdit_Mensagem.Dock = DockStyle.Fill;
            memoEdit_Mensagem.Height = 120;
            checkEdit_Suspender.CheckedChanged += (s, e) => { textEdit_Motivo.Enabled = memoEdit_Mensagem.Enabled = checkEdit_Suspender.Checked; };
            Controls.Add(campos);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
        }

        /// <summary>An operation of the route sheet (flcr key): the dialog starts on "suspend".</summary>
        public void Carregar_Atividade_Ficha(string sFlcr_Pkey)
        {
            checkEdit_Suspender.Checked = true;
        }

        /// <summary>A schedule: the dialog starts from its current collector state and message.</summary>
        public void Carregar_Programacao(string sProm_Pkey)
        {
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsOrdem_Producao_Programacao programacao = new clsOrdem_Producao_Programacao(Sessao.Sessao_Atual, conexao) { Pkey = sProm_Pkey };
                if (programacao.Carregar())
                {
                    // A suspended schedule is offered for release; a running one for suspension.
                    checkEdit_Suspender.Checked = !programacao.Coletor_Em_Suspensao;
                    memoEdit_Mensagem.Text = programacao.Coletor_Em_Suspensao_Observacoes;
                }
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        /// <summary>Suspending needs a reason; releasing does not.</summary>
        private void Confirmar()
        {
            if (Suspender && Motivo.Length == 0)
            {
                BriveVan.Util.Mensagem.Exibir_Aviso("Informe o motivo da suspensão.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
