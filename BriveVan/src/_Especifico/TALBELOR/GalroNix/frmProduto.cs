// Written from its callers (TALBELOR/GalroNix/uscManutencao_Produto_Sintetico.cs, "Detalhes" and a double click on the
// grid): the detail window of one product of the shop integration. ID is the product key (prod_pkey); Carregar_Tela
// loads it through clsProduto and shows what Integracao_Product sends to the shop: name (Apelido), short description
// (Descricao), description (Descricao_Tecnica_PT), gross weight and the three dimensions, which can be changed, and the
// code, SKU (Codigo_Resumido) and price 2, shown only. Salvar writes the product back through clsProduto.Salvar; OK
// makes the list reload.
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    /// <summary>
    /// Carregar_Tela must be called after ID is set and before the form is shown; until then
    /// myProduto is null and the save action does nothing.
    /// </summary>
    public class frmProduto : XtraForm
    {
        private readonly TextEdit textEdit_Codigo = new TextEdit();
        private readonly TextEdit textEdit_SKU = new TextEdit();
        private readonly TextEdit textEdit_Preco_02 = new TextEdit();
        private readonly TextEdit textEdit_Apelido = new TextEdit();
        private readonly TextEdit textEdit_Descricao = new TextEdit();
        private readonly MemoEdit memoEdit_Descricao_Tecnica = new MemoEdit();
        private readonly TextEdit textEdit_Peso_Bruto = new TextEdit();
        private readonly TextEdit textEdit_Largura = new TextEdit();
        private readonly TextEdit textEdit_Comprimento = new TextEdit();
        private readonly TextEdit textEdit_Altura = new TextEdit();
        /// <summary>
        /// The product object read by Carregar_Tela and edited in place by Salvar, so properties
        /// that are not on the screen keep the values that were read.
        /// </summary>
        private clsProduto myProduto;

        /// <summary>The product key (prod_pkey).</summary>
        public string ID { get; set; } = string.Empty;

        public frmProduto()
        {
            Text = "Produto";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(520, 400);
            // Running top edge of the next row: each Adicionar moves it down by the row height
            // plus 8, so Código sits at 12, SKU at 40, the 80-high memo at 152 and Altura at 324,
            // ending at 344 inside the 400-high client area.
            int y = 12;
            Adicionar("Código", textEdit_Codigo, ref y, 20);
            Adicionar("SKU", textEdit_SKU, ref y, 20);
            Adicionar("Preço 2", textEdit_Preco_02, ref y, 20);
            Adicionar("Nome", textEdit_Apelido, ref y, 20);
            Adicionar("Descrição curta", textEdit_Descricao, ref y, 20);
            // A MemoEdit is a DevExpress TextEdit, so the same layout helper places it.
            Adicionar("Descrição", memoEdit_Descricao_Tecnica, ref y, 80);
            Adicionar("Peso bruto", textEdit_Peso_Bruto, ref y, 20);
            Adicionar("Largura", textEdit_Largura, ref y, 20);
            Adicionar("Comprimento", textEdit_Comprimento, ref y, 20);
            Adicionar("Altura", textEdit_Altura, ref y, 20);
            textEdit_Codigo.Properties.ReadOnly = true;
            textEdit_SKU.Properties.ReadOnly = true;
            textEdit_Preco_02.Properties.ReadOnly = true;
            // Price 2 and the four measures get a numeric mask with four decimals; on save Valor
            // parses the measures back from these editors.
            foreach (TextEdit objCampo in new[] { textEdit_Preco_02, textEdit_Peso_Bruto, textEdit_Largura, textEdit_Comprimento, textEdit_Altura })
                objCampo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.0000");
            // Registers Salvar as the form's confirm action of kind eTP_Conf.Salvar; the form
            // closes itself from Salvar only after a successful save.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
        }

        /// <summary>
        /// Label at x 12, three pixels lower so its text lines up with the editor; editor at x 130
        /// and 370 wide; y then moves past the row and an 8-pixel gap.
        /// </summary>
        private void Adicionar(string sTitulo, TextEdit objCampo, ref int y, int iAltura)
        {
            Controls.Add(new LabelControl { Text = sTitulo, Location = new Point(12, y + 3) });
            objCampo.Location = new Point(130, y);
            objCampo.Size = new Size(370, iAltura);
            Controls.Add(objCampo);
            y += iAltura + 8;
        }

        /// <summary>
        /// Opens a connection only for the read and closes it in finally; if Carregar throws, the
        /// exception reaches the caller and no field on the screen is filled.
        /// </summary>
        public void Carregar_Tela()
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                myProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao) { Pkey = ID };
                myProduto.Carregar();
            }
            finally
            {
                objConexao.Fechar();
            }
            Text = $"Produto {myProduto.Codigo}";
            textEdit_Codigo.Text = myProduto.Codigo;
            // int.MinValue is treated as no SKU and shown as an empty box instead of that number.
            textEdit_SKU.Text = myProduto.Codigo_Resumido == int.MinValue ? string.Empty : myProduto.Codigo_Resumido.ToString();
            textEdit_Preco_02.EditValue = myProduto.Preco_02;
            textEdit_Apelido.Text = myProduto.Apelido;
            textEdit_Descricao.Text = myProduto.Descricao;
            memoEdit_Descricao_Tecnica.Text = myProduto.Descricao_Tecnica_PT;
            textEdit_Peso_Bruto.EditValue = myProduto.Peso_Bruto;
            textEdit_Largura.EditValue = myProduto.Cubagem_Largura;
            textEdit_Comprimento.EditValue = myProduto.Cubagem_Comprimento;
            textEdit_Altura.EditValue = myProduto.Cubagem_Altura;
        }

        /// <summary>
        /// Goes through the text of EditValue and parses it with the current culture, so an empty
        /// box (null becomes an empty string) or text that is not a number is saved as 0.
        /// </summary>
        private static decimal Valor(TextEdit objCampo)
        {
            return decimal.TryParse(Convert.ToString(objCampo.EditValue), out decimal dValor) ? dValor : 0;
        }

        private void Salvar()
        {
            if (myProduto == null) return;
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // The connection used by Carregar_Tela was closed there, so the product is given a
                // fresh one before clsProduto.Salvar writes it.
                myProduto.Conexao = objConexao;
                myProduto.Apelido = textEdit_Apelido.Text.Trim();
                myProduto.Descricao = textEdit_Descricao.Text.Trim();
                myProduto.Descricao_Tecnica_PT = memoEdit_Descricao_Tecnica.Text;
                myProduto.Peso_Bruto = Valor(textEdit_Peso_Bruto);
                myProduto.Cubagem_Largura = Valor(textEdit_Largura);
                myProduto.Cubagem_Comprimento = Valor(textEdit_Comprimento);
                myProduto.Cubagem_Altura = Valor(textEdit_Altura);
                myProduto.Salvar();
                // OK is set only after clsProduto.Salvar returns; on an exception Processar_Erro
                // handles it and the window stays open with the typed values.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
