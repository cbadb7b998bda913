using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    /// <summary>
    /// Last step of the generator (frmAssistente): shows the code, description and TAG formed by
    /// the chosen values (each value's formação pieces, in step order), takes the length, the width
    /// (up to the widest the chosen values allow), the observations and whether it is a special item,
    /// and Salvar creates the finished product, its blanket and bill of materials and, for rubber,
    /// the routes, through UtilGerador.
    /// </summary>
    public class uscStep_Final : UserControl
    {
        private readonly UtilGerador.eTipo_Borr_PU myTipo;

        private readonly TextEdit textEdit_Codigo = new TextEdit();
        private readonly TextEdit textEdit_Descricao = new TextEdit();
        private readonly TextEdit textEdit_TAG = new TextEdit();
        private readonly TextEdit textEdit_Comprimento = new TextEdit();
        private readonly TextEdit textEdit_Largura = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();
        private readonly CheckEdit checkEdit_Especial = new CheckEdit { Text = "Item especial" };

        public List<UtilStepItem> CALTARIX_ListItensSelecionados { private get; set; }

        public bool CALTARIX_Eh_Item_Especial
        {
            get { return checkEdit_Especial.Checked; }
        }

        public uscStep_Final(UtilGerador.eTipo_Borr_PU tipo)
        {
            myTipo = tipo;

            TableLayoutPanel oTabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Action<string, Control> adicionar = (sRotulo, objControle) =>
            {
                objControle.Dock = DockStyle.Fill;
                oTabela.Controls.Add(new LabelControl { Text = sRotulo }, 0, oTabela.RowCount);
                oTabela.Controls.Add(objControle, 1, oTabela.RowCount);
                oTabela.RowCount++;
            };
            adicionar("Código", textEdit_Codigo);
            adicionar("Descrição", textEdit_Descricao);
            adicionar("TAG", textEdit_TAG);
            adicionar("Comprimento", textEdit_Comprimento);
            adicionar("Largura", textEdit_Largura);
            adicionar("Observações", memoEdit_Observacoes);
            adicionar(string.Empty, checkEdit_Especial);
            this.Controls.Add(oTabela);

            textEdit_Codigo.Properties.ReadOnly = true;
            textEdit_TAG.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Fills the step from the choices of the previous steps.
        /// </summary>
        public void Inicializar()
        {
            List<UtilStepItem> lItens = CALTARIX_ListItensSelecionados ?? new List<UtilStepItem>();
            textEdit_Codigo.Text = string.Concat(lItens.Select(i => i.Selecionado_scatv_formacao_codigo.Trim()));
            textEdit_Descricao.Text = string.Join(" ", lItens.Select(i => i.Selecionado_scatv_formacao_descricao.Trim()).Where(s => s != string.Empty));
            textEdit_TAG.Text = string.Concat(lItens.Select(i => i.Selecionado_scatv_tag_parcial.Trim()));
            decimal dLargura_Maxima = lItens.Count == 0 ? 0 : lItens.Max(i => i.Selecionado_Largura_Maxima);
            textEdit_Largura.EditValue = dLargura_Maxima;
            textEdit_Comprimento.EditValue = 0M;
        }

        /// <summary>
        /// Creates the product. Returns the failure instead of throwing; the outputs are meaningful
        /// only when it returns null. No lead time is known here, so the suggested date is MinValue
        /// (which the sales item editors ignore).
        /// </summary>
        public Exception Salvar(UtilGerador.eTipo_Borr_PU tipo, out clsProduto objProduto, out UtilFichaTecnicaItem itemManta,
                                out List<UtilFichaTecnicaItem> itensFicha, out DateTime dPrazo_Sugerido)
        {
            objProduto = null;
            itemManta = null;
            itensFicha = null;
            dPrazo_Sugerido = DateTime.MinValue;
            List<UtilStepItem> lItens = CALTARIX_ListItensSelecionados ?? new List<UtilStepItem>();

            decimal dComprimento = Valor(textEdit_Comprimento);
            decimal dLargura = Valor(textEdit_Largura);
            decimal dLargura_Maxima = lItens.Count == 0 ? 0 : lItens.Max(i => i.Selecionado_Largura_Maxima);
            if (dLargura_Maxima > 0 && dLargura > dLargura_Maxima)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A largura passa da máxima dos valores escolhidos (" + dLargura_Maxima.ToString("N2") + ").");
            }

            Exception ex = UtilGerador.Criar_Produto_Acabado(CALTARIX_Eh_Item_Especial, textEdit_TAG.Text.Trim(), textEdit_Codigo.Text.Trim(), textEdit_Descricao.Text.Trim(),
                                                             dComprimento, dLargura, memoEdit_Observacoes.Text ?? string.Empty, lItens, out objProduto);
            if (ex != null) return ex;

            ex = tipo == UtilGerador.eTipo_Borr_PU.Borracha
                ? UtilGerador.Calcular_Ficha_Tecnica_Borracha(lItens, out itemManta, out itensFicha)
                : UtilGerador.Calcular_Ficha_Tecnica_PU(lItens, out itemManta, out itensFicha);
            if (ex != null) return ex;

            // A type with no blanket calculation leaves itemManta null: the product stands alone.
            if (itemManta == null) return null;

            ex = UtilGerador.Criar_Produto_Manta(CALTARIX_Eh_Item_Especial, objProduto, itemManta, itensFicha, out clsProduto objManta);
            if (ex != null) return ex;

            if (tipo == UtilGerador.eTipo_Borr_PU.Borracha)
            {
                ex = UtilGerador.Criar_Rota_Borracha(lItens, objProduto, objManta);
            }
            return ex;
        }

        private static decimal Valor(TextEdit objCampo)
        {
            decimal dValor;
            return objCampo.EditValue != null && decimal.TryParse(objCampo.EditValue.ToString(), out dValor) ? dValor : 0M;
        }
    }
}
