// Written from its callers (frmGerador_HP): the Transporte type's second step stands in no part.
// The code and description patterns, the base raw material's measures and closure type, the grampo (where the
// closure takes one: hpfch_possui_grampo) and the manufacturing notes; the accessories follow.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// First Transporte step. It lays out fields for the base raw material, the code and
    /// description patterns, length, width, closure type, grampo and notes. Proximo then validates
    /// them in screen order and writes them into the shared Definicao_Transporte that every later
    /// step receives. The grampo fields are enabled only while the selected closure row has
    /// hpfch_possui_grampo set. Proximo either stores the grampo as an accessory item or removes
    /// it, and then moves on to the guia step.
    /// </summary>
    public class uscGerador_HP_Transporte_02 : uscGerador_HP_Transporte_Passo
    {
        private readonly TextEdit textEdit_PA_Codigo = new TextEdit();
        private readonly TextEdit textEdit_PA_Descricao = new TextEdit();
        private readonly SpinEdit spinEdit_Comprimento = Novo_Numero();
        private readonly SpinEdit spinEdit_Largura = Novo_Numero();
        private readonly ComboBoxEdit comboBoxEdit_Fechamento = new ComboBoxEdit();
        private readonly Campo_Produto campo_Grampo = new Campo_Produto();
        private readonly SpinEdit spinEdit_Grampo_Quantidade = Novo_Numero();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Height = 60 };

        public uscGerador_HP_Transporte_02(UserControl anterior, clsProduto objMP)
            : base(anterior, new Util_Gerador.Definicao_Transporte())
        {
            // The base raw material becomes item 0 of Materias_Prima, and Proximo writes length
            // and width to index 0, relying on this item being there.
            myDef_Transporte.Materias_Prima.Add(new Util_Gerador.Util_MP_Item { Produto = objMP });

            TextEdit textEdit_MP = Novo_Texto_Leitura();
            // For example, code MP10, description Lona and unit M show "MP10 - Lona (M)"; a null
            // unit formats as empty, giving "MP10 - Lona ()".
            textEdit_MP.Text = string.Format("{0} - {1} ({2})", objMP.Codigo, objMP.Descricao, objMP.Unidade_Medida?.ID);
            Adicionar_Campo("Matéria-prima base", textEdit_MP);
            Adicionar_Campo("Padrão do código", textEdit_PA_Codigo);
            Adicionar_Campo("Padrão da descrição", textEdit_PA_Descricao);
            Adicionar_Campo("Comprimento (MM)", spinEdit_Comprimento);
            Adicionar_Campo("Largura (MM)", spinEdit_Largura);
            Adicionar_Campo("Tipo de fechamento", comboBoxEdit_Fechamento);
            Adicionar_Campo("Grampo", campo_Grampo);
            Adicionar_Campo("Quantidade de grampo", spinEdit_Grampo_Quantidade);
            Adicionar_Campo("Observações de fabricação", memoEdit_Observacoes);

            // Only the closures loaded for this raw material's Pkey are offered. The handler keeps
            // the grampo fields in step with each change, and the direct call sets their state
            // before any selection is made.
            Util_Gerador.Carregar_Fechamentos(comboBoxEdit_Fechamento, objMP.Pkey);
            comboBoxEdit_Fechamento.SelectedIndexChanged += (s, e) => Ajustar_Grampo();
            Ajustar_Grampo();
        }

        /// <summary>The grampo is asked only when the chosen closure takes one.</summary>
        private bool Fechamento_Possui_Grampo
        {
            get
            {
                DataRow drFechamento = comboBoxEdit_Fechamento.CALTARIX_Pegar_Item()?.Objeto as DataRow;
                // No selection, an item whose Objeto is not a DataRow, or a DBNull flag all count
                // as no grampo; only a value Convert.ToBoolean reads as true counts.
                return drFechamento != null && drFechamento["hpfch_possui_grampo"] != DBNull.Value && Convert.ToBoolean(drFechamento["hpfch_possui_grampo"]);
            }
        }

        private void Ajustar_Grampo()
        {
            // Disabling only greys the fields out and keeps their values; Proximo re-checks the
            // closure instead of reading the enabled state.
            campo_Grampo.Enabled = Fechamento_Possui_Grampo;
            spinEdit_Grampo_Quantidade.Enabled = Fechamento_Possui_Grampo;
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            // Checks stop at the first gap, so only one warning appears. For example, an empty
            // code pattern together with width 0 reports only "o padrão do código".
            string sFalta = null;
            if (string.IsNullOrWhiteSpace(textEdit_PA_Codigo.Text)) sFalta = "o padrão do código";
            else if (string.IsNullOrWhiteSpace(textEdit_PA_Descricao.Text)) sFalta = "o padrão da descrição";
            else if (spinEdit_Comprimento.Value <= 0) sFalta = "o comprimento";
            else if (spinEdit_Largura.Value <= 0) sFalta = "a largura";
            else if (comboBoxEdit_Fechamento.CALTARIX_Pegar_Item() == null) sFalta = "o tipo de fechamento";
            else if (Fechamento_Possui_Grampo && campo_Grampo.Produto == null) sFalta = "o grampo";
            else if (Fechamento_Possui_Grampo && spinEdit_Grampo_Quantidade.Value <= 0) sFalta = "a quantidade de grampo";
            if (sFalta != null)
            {
                Util.Mensagem.Exibir_Aviso("Informe " + sFalta + ".");
                return null;
            }

            // The definition is written only after every check passes, so a rejected Proximo
            // leaves the previously stored values untouched.
            myDef_Transporte.Codigo = textEdit_PA_Codigo.Text;
            myDef_Transporte.Descricao = textEdit_PA_Descricao.Text;
            // The check above guarantees a selected item here, and its Chave becomes the closure
            // ID.
            myDef_Transporte.Tipo_Fechamento_ID = comboBoxEdit_Fechamento.CALTARIX_Pegar_Item().Chave;
            myDef_Transporte.Observacoes_Fabricacao = memoEdit_Observacoes.Text;
            myDef_Transporte.Materias_Prima[0].Comprimento = spinEdit_Comprimento.Value;
            myDef_Transporte.Materias_Prima[0].Largura = spinEdit_Largura.Value;

            try
            {
                // With a grampo, Definir_Acessorio fills the item from Pegar_MP_Grampo with the
                // chosen product, the grampo flag and the quantity. Otherwise any grampo item in
                // the definition is removed, for example after switching to a closure without one.
                if (Fechamento_Possui_Grampo)
                    Definir_Acessorio(myDef_Transporte.Pegar_MP_Grampo(), campo_Grampo.Produto, i => { i.Eh_Grampo = true; i.Quantidade = spinEdit_Grampo_Quantidade.Value; });
                else
                    myDef_Transporte.Excluir_MP_Grampo();
            }
            catch (Exception ex)
            {
                // A failure here keeps the user on this step, although the values written above
                // already sit in the definition.
                Util.Erros.Processar_Erro(ex, null);
                return null;
            }

            // The same Definicao_Transporte instance is passed on, so later steps edit it in
            // place.
            return Ir_Para(new uscGerador_HP_Transporte_03_Guia_01(this, myDef_Transporte), true);
        }
    }
}
