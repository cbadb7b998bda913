// Written from its callers (uscManutencao_Cotacao_Online_Sintetico's "Iniciar" of the offline group): the dialog that
// starts an online quotation whose answers the buyer types in himself (as uscPainel_Orcamento_Cotacoes does before
// "Responder"); no part holds it. The caller sets ID and calls Carregar(); OK refreshes the list. It shows the
// quotation's number and objective, sends no e-mail, and on confirmation starts the quotation with no deadline
// through clsCotacao_Online.Iniciar_Offline.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Compras.Cotacao_Online
{
    public class frmCotacao_Online_Inicio_Offline : XtraForm
    {
        private readonly TextEdit textEdit_Numero = new TextEdit { ReadOnly = true, Dock = DockStyle.Top };
        private readonly MemoEdit memoEdit_Objetivo = new MemoEdit { ReadOnly = true, Dock = DockStyle.Fill };

        public string ID { get; set; } = string.Empty;

        public frmCotacao_Online_Inicio_Offline()
        {
            Text = "Iniciar Cotação (sem envio de e-mails)";
            Name = "frmCotacao_Online_Inicio_Offline";
            Width = 480;
            Height = 260;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(memoEdit_Objetivo);
            Controls.Add(textEdit_Numero);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsCotacao_Online objCotacao_Online = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (objCotacao_Online.Carregar())
                {
                    textEdit_Numero.Text = objCotacao_Online.Numero;
                    memoEdit_Objetivo.Text = objCotacao_Online.Objetivo;
                }
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Confirmar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCotacao_Online objCotacao_Online = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (!objCotacao_Online.Carregar()) return;
                if (objCotacao_Online.Situacao != clsCotacao_Online.eSituacao.Nao_Iniciada)
                {
                    Util.Mensagem.Exibir_Aviso("Somente cotações na situação NÃO INICIADO podem ser iniciadas.");
                    return;
                }
                objCotacao_Online.Iniciar_Offline();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
