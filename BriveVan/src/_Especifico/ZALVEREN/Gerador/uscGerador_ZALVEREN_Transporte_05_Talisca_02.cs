// Written from its callers (uscGerador_ZALVEREN_Transporte_05_Talisca_01, frmGerador_ZALVEREN): the
// slat's measures that Util_Gerador reads from the slat line (Talisca_*; Quantidade is the piece
// count, which Gerar_Produto_Transporte turns into metres), then the conveyor belt is generated.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Takes the slat's size, pitch, piece count, left and right set-backs and notes, and writes
    /// them onto the slat item already held in the transport definition. It then generates the
    /// belt. The previous page must assign Def_Transporte before Proximo runs, because Proximo
    /// fetches the slat item from that definition and does not create one.
    /// </summary>
    public class uscGerador_ZALVEREN_Transporte_05_Talisca_02 : uscGerador_ZALVEREN_Passo
    {
        public Util_Gerador.Definicao_Transporte Def_Transporte { get; set; }

        private CALTARIXTextEditNumero caltarixTextEditNumero_Tamanho;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Passo;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Quantidade;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Esquerda_Recuo;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Direita_Recuo;
        private MemoEdit memoEdit_Observacoes;

        public uscGerador_ZALVEREN_Transporte_05_Talisca_02(UserControl anterior) : base(anterior)
        {
            caltarixTextEditNumero_Tamanho = Adicionar_Numero("Tamanho (MM):");
            caltarixTextEditNumero_Passo = Adicionar_Numero("Passo:", false);
            caltarixTextEditNumero_Quantidade = Adicionar_Numero("Quantidade (peças):");
            caltarixTextEditNumero_Esquerda_Recuo = Adicionar_Numero("Recuo esquerdo (MM):", false);
            caltarixTextEditNumero_Direita_Recuo = Adicionar_Numero("Recuo direito (MM):", false);
            memoEdit_Observacoes = Adicionar("Observações:", new MemoEdit());
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            // If validation fails, the method returns null before touching the definition, so no
            // partial measures are stored.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return null;

            // This is the item Incluir_Item added on the previous page, and the values are written
            // into that object in place.
            Util_Gerador.Util_MP_Item myMP_Talisca = Def_Transporte.Pegar_MP_Talisca();
            myMP_Talisca.Talisca_Tamanho = caltarixTextEditNumero_Tamanho.Valor;
            myMP_Talisca.Talisca_Passo = caltarixTextEditNumero_Passo.Valor;
            myMP_Talisca.Talisca_Quantidade = caltarixTextEditNumero_Quantidade.Valor;
            // The piece count goes into both the slat field and the generic Quantidade. For
            // example, 12 pieces sets both to 12.
            myMP_Talisca.Quantidade = caltarixTextEditNumero_Quantidade.Valor;
            myMP_Talisca.Talisca_Esquerda_Recuo = caltarixTextEditNumero_Esquerda_Recuo.Valor;
            myMP_Talisca.Talisca_Direita_Recuo = caltarixTextEditNumero_Direita_Recuo.Valor;
            myMP_Talisca.Talisca_Observacoes = memoEdit_Observacoes.Text;

            // The whole definition is generated, including the base belt and any other items it
            // holds, not just the slat.
            return Gerar_Transporte(Def_Transporte);
        }
    }
}
