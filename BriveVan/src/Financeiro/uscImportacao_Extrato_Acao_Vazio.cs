/*
 * Shows the prompt to choose an action for the highlighted statement entry and, below it, an
 * optional box describing an earlier import of that entry. The constructor builds the note and the
 * box and starts with the box hidden. Carregar loads the import record by its ID on a connection
 * of its own and fills the box. If the record does not load, or loading throws, the box is hidden
 * again. Esconder_Painel clears and hides the box and leaves the prompt in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Written from its caller (frmImportacao_Extrato: the content area's panel while no action is open; Carregar with the
    /// import record's ID of an entry found as already imported, Esconder_Painel when the content area is cleared): the note
    /// to choose an action for the entry, and, for an entry already imported, that earlier import (clsMovimento_Bancario_Importacao:
    /// when, by what action, its document, history and value).
    /// </summary>
    [ToolboxItem(false)]
    public class uscImportacao_Extrato_Acao_Vazio : UserControl
    {
        private readonly CALTARIXPainelInfo caltarixPainelInfo_Acao = new CALTARIXPainelInfo { Name = "caltarixPainelInfo_Acao", Dock = DockStyle.Top, Height = 41 };
        private readonly GroupControl groupControl_Importado = new GroupControl { Name = "groupControl_Importado", Dock = DockStyle.Top, Height = 150, Text = "Lançamento já importado" };
        /// <summary>
        /// Auto-size is off and the label fills the group, so long text wraps inside the group's
        /// fixed 150 height instead of growing past it.
        /// </summary>
        private readonly LabelControl labelControl_Importado = new LabelControl { Name = "labelControl_Importado", Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None };

        public uscImportacao_Extrato_Acao_Vazio()
        {
            Name = "uscImportacao_Extrato_Acao_Vazio";
            caltarixPainelInfo_Acao.CALTARIX_Mensagem = " Escolha na barra a ação para o lançamento em destaque: ignorar, criar um título e baixar, vincular a um título existente, transferir entre contas ou conceder crédito.";
            labelControl_Importado.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Importado.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            groupControl_Importado.Controls.Add(labelControl_Importado);
            Controls.Add(groupControl_Importado);
            // Added last so it docks first: the prompt sits at the very top and the details box
            // lies beneath it.
            Controls.Add(caltarixPainelInfo_Acao);
            // The control starts with only the prompt showing.
            Esconder_Painel();
        }

        /// <summary>Shows the earlier import of the entry, by its record's ID.</summary>
        public void Carregar(string sImportacao_ID)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsMovimento_Bancario_Importacao objImportacao = new clsMovimento_Bancario_Importacao(Util.Sessao.Sessao_Atual, objConexao) { ID = sImportacao_ID };
                // When no record with that ID loads, the box stays hidden rather than showing
                // stale text.
                if (!objImportacao.Carregar())
                {
                    Esconder_Painel();
                    return;
                }

                // With no creating session, user or name, the " por …" part is left out of the
                // sentence.
                string sUsuario = objImportacao.Sessao_Criacao?.Usuario?.Nome;
                // Placeholder {3} is the line break, and it is doubled where a blank line
                // separates the blocks. Dates and the value are formatted with the current
                // culture.
                labelControl_Importado.Text = string.Format("Este lançamento já foi importado em {0:dd/MM/yyyy HH:mm}{1}, pela ação \"{2}\".{3}{3}Data do extrato: {4:dd/MM/yyyy}{3}Documento: {5}{3}Histórico: {6}{3}Valor: {7:C2}{3}{3}Importá-lo de novo o lança em dobro: use Ignorar, a menos que seja de fato outro lançamento.",
                    objImportacao.Data_Importacao, string.IsNullOrWhiteSpace(sUsuario) ? string.Empty : " por " + sUsuario, Texto_Acao(objImportacao.Acao_Importacao),
                    Environment.NewLine, objImportacao.Data_Extrato, objImportacao.Documento, objImportacao.Historico, objImportacao.Valor);
                groupControl_Importado.Visible = true;
            }
            catch (Exception ex)
            {
                // The box is hidden before the error is reported, so a half-filled text is never
                // left on screen.
                Esconder_Painel();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it was created and is still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Hides the earlier import's details, leaving the note alone.</summary>
        public void Esconder_Painel()
        {
            labelControl_Importado.Text = string.Empty;
            groupControl_Importado.Visible = false;
        }

        private static string Texto_Acao(clsMovimento_Bancario_Importacao.eAcao_Importacao Acao)
        {
            switch (Acao)
            {
                case clsMovimento_Bancario_Importacao.eAcao_Importacao.Gerar_Titulo: return "Criar título e baixar";
                case clsMovimento_Bancario_Importacao.eAcao_Importacao.Gerar_Vincular: return "Vincular existente";
                case clsMovimento_Bancario_Importacao.eAcao_Importacao.Transferir: return "Transferir entre contas";
                case clsMovimento_Bancario_Importacao.eAcao_Importacao.Gerar_Vincular_Concessao_Credito: return "Concessão de crédito";
                // Any action not listed, Ignorar included, is shown as "Ignorar".
                default: return "Ignorar";
            }
        }
    }
}
