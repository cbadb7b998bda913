/*
 * Shows and edits the quality flags and texts kept in the order header (Cabecalho.Ordem_Producao).
 * The constructor lays out the editors, sets each one read-only from the editable flag and hooks
 * every EditValueChanged to one handler. Carregar keeps the order and fills the editors while
 * myCarregando is set, so the change events that the fill raises write nothing back. After that,
 * every change copies all seven values at once into the header, with the texts trimmed. Edits made
 * before Carregar is called are ignored, because there is no order to write to yet.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    /// <summary>
    /// "Qualidade" tab of frmOrdem_Producao: the inspection and qualification settings of the
    /// production order. When editable, each change is written straight into the loaded order, so
    /// that the form's save of the order keeps it.
    /// </summary>
    public class uscOrdem_Producao_Qualidade : XtraUserControl
    {
        /// <summary>
        /// This is null until Carregar runs, and Atualizar_Ordem_Producao does nothing while it is
        /// null.
        /// </summary>
        private BriveVan.Negocios.Producao.OP.Ordem_Producao myOrdem_Producao;
        private bool myEditavel = false;
        /// <summary>
        /// This is true only while Carregar fills the editors. Setting the first checkbox raises
        /// EditValueChanged while the other editors still hold their old values. Without this flag,
        /// those old values would be copied over the order being loaded.
        /// </summary>
        private bool myCarregando = false;

        private CheckEdit checkEdit_Requer_Inspecao = new CheckEdit { Dock = DockStyle.Top, Text = "Requer inspeção", Name = "checkEdit_Requer_Inspecao" };
        private CheckEdit checkEdit_Requer_RQT = new CheckEdit { Dock = DockStyle.Top, Text = "Requer qualificação técnica (RQT)", Name = "checkEdit_Requer_RQT" };
        private CheckEdit checkEdit_Desenho_Aprovado = new CheckEdit { Dock = DockStyle.Top, Text = "Desenho aprovado pelo cliente", Name = "checkEdit_Desenho_Aprovado" };
        private CheckEdit checkEdit_Ignorar_Quarentena = new CheckEdit { Dock = DockStyle.Top, Text = "Ignorar quarentena", Name = "checkEdit_Ignorar_Quarentena" };
        private TextEdit textEdit_Tipo_Inspecao = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Tipo_Inspecao" };
        private TextEdit textEdit_Norma_Atendida = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Norma_Atendida" };
        private MemoEdit memoEdit_Observacoes_Inspecao = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Observacoes_Inspecao" };

        public uscOrdem_Producao_Qualidade(bool Editavel)
        {
            myEditavel = Editavel;

            // Controls docked Top stack so that the one added last sits highest. The rows are
            // therefore added in reverse: "Requer inspeção" ends up at the top and the memo at the
            // bottom.
            Criar_Linha("Obs. da Inspeção:", memoEdit_Observacoes_Inspecao, 100);
            Criar_Linha("Norma Atendida:", textEdit_Norma_Atendida, 26);
            Criar_Linha("Tipo de Inspeção:", textEdit_Tipo_Inspecao, 26);
            Controls.Add(checkEdit_Ignorar_Quarentena);
            Controls.Add(checkEdit_Desenho_Aprovado);
            Controls.Add(checkEdit_Requer_RQT);
            Controls.Add(checkEdit_Requer_Inspecao);
            Name = "uscOrdem_Producao_Qualidade";

            foreach (BaseEdit objEdit in new BaseEdit[] { checkEdit_Requer_Inspecao, checkEdit_Requer_RQT, checkEdit_Desenho_Aprovado, checkEdit_Ignorar_Quarentena, textEdit_Tipo_Inspecao, textEdit_Norma_Atendida, memoEdit_Observacoes_Inspecao })
            {
                // A non-editable tab keeps its editors readable and selectable but not changeable.
                objEdit.Properties.ReadOnly = !myEditavel;
                // Every editor shares this handler, which rewrites all seven fields, not just the
                // one that changed.
                objEdit.EditValueChanged += (s, e) => Atualizar_Ordem_Producao();
            }
        }

        /// <summary>
        /// Builds one row: a panel of the given height docked Top. The editor is added first so
        /// that it fills the space left after the label takes its 110 pixels on the left.
        /// </summary>
        private void Criar_Linha(string sTexto, Control objControle, int iAltura)
        {
            Panel objLinha = new Panel { Dock = DockStyle.Top, Height = iAltura, Padding = new Padding(5, 3, 5, 3) };
            objLinha.Controls.Add(objControle);
            objLinha.Controls.Add(new LabelControl { Text = sTexto, Dock = DockStyle.Left, AutoSizeMode = LabelAutoSizeMode.None, Width = 110 });
            Controls.Add(objLinha);
        }

        public void Carregar(BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao)
        {
            myOrdem_Producao = objOrdem_Producao;
            // Cabecalho and its Ordem_Producao are used without null checks, so Carregar needs a
            // fully loaded order.
            BriveVan.Objetos.clsOrdem_Producao objOP = myOrdem_Producao.Cabecalho.Ordem_Producao;

            myCarregando = true;
            checkEdit_Requer_Inspecao.Checked = objOP.Requer_Inspecao;
            checkEdit_Requer_RQT.Checked = objOP.Requer_Qualificacao_Tecnica_RQT;
            checkEdit_Desenho_Aprovado.Checked = objOP.Desenho_Aprovado_Cliente;
            checkEdit_Ignorar_Quarentena.Checked = objOP.Ignorar_Quarentena;
            textEdit_Tipo_Inspecao.Text = objOP.Tipo_Inspecao;
            textEdit_Norma_Atendida.Text = objOP.Norma_Atendida;
            memoEdit_Observacoes_Inspecao.Text = objOP.Observacoes_Inspecao;
            myCarregando = false;
        }

        private void Atualizar_Ordem_Producao()
        {
            // Writes back only after a load has finished, on an editable tab, and only once an
            // order is held.
            if (myCarregando || !myEditavel || myOrdem_Producao == null) return;

            BriveVan.Objetos.clsOrdem_Producao objOP = myOrdem_Producao.Cabecalho.Ordem_Producao;
            objOP.Requer_Inspecao = checkEdit_Requer_Inspecao.Checked;
            objOP.Requer_Qualificacao_Tecnica_RQT = checkEdit_Requer_RQT.Checked;
            objOP.Desenho_Aprovado_Cliente = checkEdit_Desenho_Aprovado.Checked;
            objOP.Ignorar_Quarentena = checkEdit_Ignorar_Quarentena.Checked;
            // Trimming means a text of spaces only is stored as an empty string.
            objOP.Tipo_Inspecao = textEdit_Tipo_Inspecao.Text.Trim();
            objOP.Norma_Atendida = textEdit_Norma_Atendida.Text.Trim();
            objOP.Observacoes_Inspecao = memoEdit_Observacoes_Inspecao.Text.Trim();
        }
    }
}
