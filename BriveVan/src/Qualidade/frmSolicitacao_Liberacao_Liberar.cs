// Written from its caller clsManutencao_Solicitacao_Liberacao_Acoes.Liberar: no part holds the release dialog of a
// billing-release request. It asks for the release's observations and, confirmed, moves the request (ID = solbp_id) to
// Liberado through Objetos clsPedido_Venda_Solicitacao_Liberacao.Alterar_Situacaoo with the logged user; OK means the
// request was released.
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;

namespace BriveVan.Qualidade
{
    public class frmSolicitacao_Liberacao_Liberar : XtraForm
    {
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Observacoes" };
        private readonly LabelControl labelControl_Instrucoes = new LabelControl { Dock = DockStyle.Top, Name = "labelControl_Instrucoes", Text = "Observações da liberação:" };

        /// <summary>The request's ID (solbp_id).</summary>
        public string ID { get; set; } = string.Empty;

        public frmSolicitacao_Liberacao_Liberar()
        {
            Text = "Liberar Solicitação";
            Width = 500;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(memoEdit_Observacoes);
            Controls.Add(labelControl_Instrucoes);
            // Wires the form's confirmation button to Liberar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Liberar);
        }

        /// <summary>
        /// OK is set only when the status change reports no error. On any error, the message is
        /// shown and the dialog stays open so the user can retry or cancel.
        /// </summary>
        private void Liberar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPedido_Venda_Solicitacao_Liberacao objLiberacao = new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                // The status change returns its error instead of throwing. The trimmed
                // observations and the logged user go with it.
                Exception objErro = objLiberacao.Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Liberacao.ePedido_Venda_Solicitacao_Liberacao_Situacao.Liberado, memoEdit_Observacoes.Text.Trim(), Util.Logon.Usuario_Logado);
                Util.Trabalho.Descansar();
                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A rollback is only attempted when a transaction is open on this connection.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed on every path, but only if it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                // Because this runs in finally, it also covers the early return after a reported
                // error.
                Util.Trabalho.Descansar();
            }
        }
    }
}
