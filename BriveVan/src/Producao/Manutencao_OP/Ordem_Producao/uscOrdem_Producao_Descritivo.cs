/*
 * The three editors mirror Descricao_Tecnica, Numero_Desenho and Observacoes of the order's header
 * record. Novo blanks them, Carregar copies them in, and Salvar trims them and writes them back to
 * whichever order Novo or Carregar last received. Salvar therefore needs one of those calls first.
 * Editability is fixed at construction: when Editavel is false, every editor is read-only.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan._Util.Seguranca;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    /// <summary>
    /// "Descritivo" tab of frmOrdem_Producao: the technical description, drawing number and
    /// observations of the production order. Salvar writes them into the order, which the form
    /// then saves.
    /// </summary>
    public class uscOrdem_Producao_Descritivo : XtraUserControl
    {
        private BriveVan.Negocios.Producao.OP.Ordem_Producao myOrdem_Producao;
        private bool myEditavel = false;

        private MemoEdit memoEdit_Descricao_Tecnica = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Descricao_Tecnica" };
        private TextEdit textEdit_Numero_Desenho = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Numero_Desenho" };
        private MemoEdit memoEdit_Observacoes = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Observacoes" };

        public uscOrdem_Producao_Descritivo(bool Editavel)
        {
            myEditavel = Editavel;

            // Each row docks to the top, and the last one added ends up highest. The screen order
            // is therefore Descrição Técnica, Nº do Desenho, Observações, the reverse of these
            // calls.
            Criar_Linha("Observações:", memoEdit_Observacoes, 120);
            Criar_Linha("Nº do Desenho:", textEdit_Numero_Desenho, 26);
            Criar_Linha("Descrição Técnica:", memoEdit_Descricao_Tecnica, 160);
            Name = "uscOrdem_Producao_Descritivo";

            memoEdit_Descricao_Tecnica.Properties.ReadOnly = !myEditavel;
            textEdit_Numero_Desenho.Properties.ReadOnly = !myEditavel;
            memoEdit_Observacoes.Properties.ReadOnly = !myEditavel;
        }

        private void Criar_Linha(string sTexto, Control objControle, int iAltura)
        {
            // Each row is a padded panel of the given height. The label, added last, docks left
            // first at 110 pixels, and the editor, added first, fills the rest.
            Panel objLinha = new Panel { Dock = DockStyle.Top, Height = iAltura, Padding = new Padding(5, 3, 5, 3) };
            objLinha.Controls.Add(objControle);
            objLinha.Controls.Add(new LabelControl { Text = sTexto, Dock = DockStyle.Left, AutoSizeMode = LabelAutoSizeMode.None, Width = 110 });
            Controls.Add(objLinha);
        }

        public void Novo(BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao)
        {
            // Novo keeps the order so Salvar has a target, but unlike Carregar it does not read
            // the order's header.
            myOrdem_Producao = objOrdem_Producao;
            memoEdit_Descricao_Tecnica.Text = string.Empty;
            textEdit_Numero_Desenho.Text = string.Empty;
            memoEdit_Observacoes.Text = string.Empty;
        }

        public void Carregar(BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao)
        {
            myOrdem_Producao = objOrdem_Producao;
            // Requires the order's Cabecalho and its Ordem_Producao to be present.
            BriveVan.Objetos.clsOrdem_Producao objOP = myOrdem_Producao.Cabecalho.Ordem_Producao;
            memoEdit_Descricao_Tecnica.Text = objOP.Descricao_Tecnica;
            textEdit_Numero_Desenho.Text = objOP.Numero_Desenho;
            memoEdit_Observacoes.Text = objOP.Observacoes;
        }

        /// <summary>
        /// No field of this tab is required.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes) { }

        /// <summary>
        /// Copies the fields into the order set by Novo or Carregar; errors are returned.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                BriveVan.Objetos.clsOrdem_Producao objOP = myOrdem_Producao.Cabecalho.Ordem_Producao;
                // Trim removes leading and trailing spaces before storing, so a field of only
                // spaces is saved as an empty string.
                objOP.Descricao_Tecnica = memoEdit_Descricao_Tecnica.Text.Trim();
                objOP.Numero_Desenho = textEdit_Numero_Desenho.Text.Trim();
                objOP.Observacoes = memoEdit_Observacoes.Text.Trim();
                return null;
            }
            catch (Exception ex)
            {
                // The error is returned to the caller rather than shown here.
                return ex;
            }
        }
    }
}
