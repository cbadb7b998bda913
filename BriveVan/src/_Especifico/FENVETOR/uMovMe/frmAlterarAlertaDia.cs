// Written from its callers (no part holds it): the agenda list's "Alterar Alerta do Dia" opens it with no arguments
// and reloads on OK; the list shows "alerta_dia" 0/1 ("Dia normal" / "Dia com alerta"), and the agenda forms read a
// day's alert from Fenvetor_Umov_Agenda_Capacidade_Dia (auacd_date, auacd_alerta = 1). This dialog sets that flag for
// one day.
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public class frmAlterarAlertaDia : XtraForm
    {
        private readonly DateEdit dateEdit_Dia = new DateEdit();
        private readonly CheckEdit checkEdit_Alerta = new CheckEdit();

        public frmAlterarAlertaDia()
        {
            Text = "Alterar Alerta do Dia";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 90);
            Controls.Add(new LabelControl { Text = "Dia", Location = new Point(12, 12) });
            dateEdit_Dia.Location = new Point(12, 28);
            dateEdit_Dia.Width = 140;
            dateEdit_Dia.DateTime = DateTime.Today;
            Controls.Add(dateEdit_Dia);
            checkEdit_Alerta.Text = "Dia com alerta";
            checkEdit_Alerta.Location = new Point(12, 58);
            checkEdit_Alerta.Width = 200;
            Controls.Add(checkEdit_Alerta);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            Load += (s, e) => Carregar_Alerta();
            dateEdit_Dia.EditValueChanged += (s, e) => Carregar_Alerta();
        }

        /// <summary>Shows whether the chosen day has its alert set (no row for the day = no alert).</summary>
        private void Carregar_Alerta()
        {
            if (dateEdit_Dia.EditValue == null) return;
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    using (var cmd = objConexao.Conexao.CreateCommand())
                    {
                        cmd.CommandText = "SELECT MAX(CAST(auacd_alerta AS int)) FROM Fenvetor_Umov_Agenda_Capacidade_Dia WHERE auacd_date = @dia";
                        cmd.Parameters.AddWithValue("@dia", dateEdit_Dia.DateTime.Date);
                        object oAlerta = cmd.ExecuteScalar();
                        checkEdit_Alerta.Checked = oAlerta != null && oAlerta != DBNull.Value && Convert.ToInt32(oAlerta) == 1;
                    }
                }
                finally
                {
                    objConexao.Fechar();
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void Salvar()
        {
            if (dateEdit_Dia.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o dia.");
                return;
            }

            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    using (var cmd = objConexao.Conexao.CreateCommand())
                    {
                        // A day with no row yet gets one, holding only its date and alert.
                        cmd.CommandText =
                            "UPDATE Fenvetor_Umov_Agenda_Capacidade_Dia SET auacd_alerta = @alerta WHERE auacd_date = @dia; " +
                            "IF @@ROWCOUNT = 0 INSERT INTO Fenvetor_Umov_Agenda_Capacidade_Dia (auacd_date, auacd_alerta) VALUES (@dia, @alerta)";
                        cmd.Parameters.AddWithValue("@dia", dateEdit_Dia.DateTime.Date);
                        cmd.Parameters.AddWithValue("@alerta", checkEdit_Alerta.Checked ? 1 : 0);
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    objConexao.Fechar();
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }
    }
}
