// Written from its callers: the cut step of both conveyor belts (uscGerador_ZALVEREN_Transporte_02,
// _Transporte_Borracha_02), whose definitions share these members. It reads the base belt's length
// and width, the closure (Util_Gerador.Carregar_Fechamentos: the closure's row says whether it takes
// a staple, bkfch_possui_grampo), the staple and the manufacturing notes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Shared cut page for both belts. It shows the base belt and takes its cut length and width,
    /// the closure and, when the closure calls for it, a staple and its count. It writes these into
    /// the definition through abstract members that each subclass maps onto its own definition. A
    /// subclass must call Carregar_MP once its definition is set, so that the base belt is
    /// displayed and the closures for its product are loaded. Proximo then validates the input,
    /// updates the items and closure, and moves to the page Criar_Proximo builds.
    /// </summary>
    public abstract class uscGerador_ZALVEREN_Transporte_Corte : uscGerador_ZALVEREN_Passo
    {
        private TextEdit textEdit_MP;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Comprimento;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Largura;
        private ComboBoxEdit comboBoxEdit_Fechamento;
        /// <summary>
        /// Set by the product picker's callback, and null until a staple has been chosen.
        /// </summary>
        private clsProduto myGrampo_Produto;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Grampo_Quantidade;
        private MemoEdit memoEdit_Observacoes;

        protected uscGerador_ZALVEREN_Transporte_Corte(UserControl anterior) : base(anterior)
        {
            textEdit_MP = Adicionar_Texto("Matéria-Prima:");
            caltarixTextEditNumero_Comprimento = Adicionar_Numero("Comprimento (MM):");
            caltarixTextEditNumero_Largura = Adicionar_Numero("Largura (MM):");
            comboBoxEdit_Fechamento = Adicionar("Fechamento:", new ComboBoxEdit());
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Fechamento, "");
            Adicionar_Produto("Grampo:", objProduto => myGrampo_Produto = objProduto);
            caltarixTextEditNumero_Grampo_Quantidade = Adicionar_Numero("Quantidade de grampos:", false);
            memoEdit_Observacoes = Adicionar("Observações de fabricação:", new MemoEdit());
        }

        /// <summary>
        /// Must return the definition's live list with the base belt at index 0, because Proximo
        /// edits, removes and adds items through it.
        /// </summary>
        protected abstract List<Util_Gerador.Util_MP_Item> Materias_Prima { get; }

        protected abstract void Definir_Fechamento(string sTipo_Fechamento_ID, string sObservacoes_Fabricacao);

        protected abstract UserControl Criar_Proximo();

        /// <summary>
        /// Called by the subclasses' Def_ setters: shows the base belt and loads its closures.
        /// </summary>
        protected void Carregar_MP()
        {
            // Index 0 is always the base belt. An empty list would throw here.
            clsProduto objMP_Produto = Materias_Prima[0].Produto;
            Exibir_Produto(textEdit_MP, objMP_Produto);
            // The closures offered depend on the base belt product's Pkey.
            Util_Gerador.Carregar_Fechamentos(comboBoxEdit_Fechamento, objMP_Produto.Pkey);
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return null;

            CALTARIX.Dicionario fechamento = comboBoxEdit_Fechamento.CALTARIX_Pegar_Item();
            // The closure's database row rides along as the item's Objeto. If it is not a DataRow,
            // the closure is treated as taking no staple.
            DataRow row = fechamento.Objeto as DataRow;
            // A missing row or a DBNull in bkfch_possui_grampo counts as no staple, so Convert
            // never sees a null.
            bool bPossui_Grampo = row != null && row["bkfch_possui_grampo"] != DBNull.Value && Convert.ToBoolean(row["bkfch_possui_grampo"]);

            // For example, a closure that takes a staple, with a staple chosen but a quantity of
            // 0, shows the warning and returns null before anything is written.
            if (bPossui_Grampo && (myGrampo_Produto == null || caltarixTextEditNumero_Grampo_Quantidade.Valor <= 0))
            {
                Util.Mensagem.Exibir_Aviso("O fechamento escolhido leva grampo: informe o grampo e a quantidade.");
                return null;
            }

            // The cut measures go onto the base belt item only, never onto the accessories.
            Materias_Prima[0].Comprimento = caltarixTextEditNumero_Comprimento.Valor;
            Materias_Prima[0].Largura = caltarixTextEditNumero_Largura.Valor;
            Definir_Fechamento(fechamento.Chave, memoEdit_Observacoes.Text);

            // Old staple items are removed first, so moving back and forth leaves at most one.
            // Switching to a closure without a staple leaves none.
            Materias_Prima.RemoveAll(item => item.Eh_Grampo);
            if (bPossui_Grampo)
                Materias_Prima.Add(new Util_Gerador.Util_MP_Item { Produto = myGrampo_Produto, Quantidade = caltarixTextEditNumero_Grampo_Quantidade.Valor, Eh_Grampo = true });

            // The next page is built only after the definition has been fully updated, because the
            // subclasses hand that same definition on.
            return Avancar(Criar_Proximo());
        }
    }
}
