// Written from its callers (frmGerador_HP): the conveyor belt's talisca measures step stands in no part.
// Size, pitch, count, set-backs and notes (Util_MP_Item's Talisca_* fields); the belt is generated here.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Final talisca step. It shows the measures of the definition's talisca item and, on Proximo,
    /// writes them all back and calls Gerar.
    /// </summary>
    public class uscGerador_HP_Transporte_05_Talisca_02 : uscGerador_HP_Transporte_Passo
    {
        private readonly SpinEdit spinEdit_Tamanho = Novo_Numero();
        private readonly SpinEdit spinEdit_Passo = Novo_Numero();
        private readonly SpinEdit spinEdit_Quantidade = Novo_Numero();
        private readonly SpinEdit spinEdit_Recuo_Esquerdo = Novo_Numero();
        private readonly SpinEdit spinEdit_Recuo_Direito = Novo_Numero();
        /// <summary>
        /// A fixed height of 60 gives the notes more than one line.
        /// </summary>
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Height = 60 };

        public uscGerador_HP_Transporte_05_Talisca_02(UserControl anterior, Util_Gerador.Definicao_Transporte def)
            : base(anterior, def)
        {
            Adicionar_Campo("Tamanho (MM)", spinEdit_Tamanho);
            Adicionar_Campo("Passo", spinEdit_Passo);
            Adicionar_Campo("Quantidade", spinEdit_Quantidade);
            Adicionar_Campo("Recuo esquerdo (MM)", spinEdit_Recuo_Esquerdo);
            Adicionar_Campo("Recuo direito (MM)", spinEdit_Recuo_Direito);
            Adicionar_Campo("Observações", memoEdit_Observacoes);

            // The talisca item is read without a null check, so the first talisca step must have
            // created it.
            Util_Gerador.Util_MP_Item objTalisca = def.Pegar_MP_Talisca();
            spinEdit_Tamanho.EditValue = objTalisca.Talisca_Tamanho;
            spinEdit_Passo.EditValue = objTalisca.Talisca_Passo;
            spinEdit_Quantidade.EditValue = objTalisca.Talisca_Quantidade;
            spinEdit_Recuo_Esquerdo.EditValue = objTalisca.Talisca_Esquerda_Recuo;
            spinEdit_Recuo_Direito.EditValue = objTalisca.Talisca_Direita_Recuo;
            memoEdit_Observacoes.Text = objTalisca.Talisca_Observacoes;
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            // Size and quantity must be above zero; pitch and set-backs may be zero. Example: size
            // 50 with quantity 0 shows the warning and writes nothing.
            if (spinEdit_Tamanho.Value <= 0 || spinEdit_Quantidade.Value <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe o tamanho e a quantidade de taliscas.");
                return null;
            }

            Util_Gerador.Util_MP_Item objTalisca = myDef_Transporte.Pegar_MP_Talisca();
            // Every field is written before Gerar, so generation always sees the values on screen,
            // even after a failed earlier try.
            objTalisca.Talisca_Tamanho = spinEdit_Tamanho.Value;
            objTalisca.Talisca_Passo = spinEdit_Passo.Value;
            objTalisca.Talisca_Quantidade = spinEdit_Quantidade.Value;
            // The generator turns Quantidade (the count) into metres of slat in place, so it is set from
            // the field again on every try.
            objTalisca.Quantidade = spinEdit_Quantidade.Value;
            objTalisca.Talisca_Esquerda_Recuo = spinEdit_Recuo_Esquerdo.Value;
            objTalisca.Talisca_Direita_Recuo = spinEdit_Recuo_Direito.Value;
            // A null text is stored as an empty string, so the notes are never null.
            objTalisca.Talisca_Observacoes = memoEdit_Observacoes.Text ?? string.Empty;

            // The result of Gerar is passed back to the caller as this step's return.
            return Gerar();
        }
    }
}
