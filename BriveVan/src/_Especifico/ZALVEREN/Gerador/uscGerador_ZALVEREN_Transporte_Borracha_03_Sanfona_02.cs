// Written from its callers (uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01, frmGerador_ZALVEREN):
// the bellows' sides and set-backs as the existing uscGerador_ZALVEREN_Transporte_04_Sanfona_02 reads
// them, on the rubber belt's definition; the bellows are its last accessory, so the belt is generated here.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Last bellows page of the rubber belt. It requires at least one side to be chosen. It then
    /// writes each side's flag and set-back onto the bellows item the previous page added, and
    /// generates the belt. Because the bellows are the rubber belt's last accessory, this page has
    /// no next page.
    /// </summary>
    public class uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02 : uscGerador_ZALVEREN_Passo
    {
        public Util_Gerador.Definicao_Transporte_Borracha Def_Transporte_Borracha { get; set; }

        private CheckEdit checkEdit_Esquerdo;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Recuo_Esquerdo;
        private CheckEdit checkEdit_Direito;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Recuo_Direito;

        public uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02(UserControl anterior) : base(anterior)
        {
            checkEdit_Esquerdo = Adicionar_Opcao("Esquerdo");
            caltarixTextEditNumero_Recuo_Esquerdo = Adicionar_Numero("Recuo (MM):", false);
            checkEdit_Direito = Adicionar_Opcao("Direito");
            caltarixTextEditNumero_Recuo_Direito = Adicionar_Numero("Recuo (MM):", false);
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            // With neither side checked, the method warns the user and returns null before
            // touching the bellows item.
            if (!checkEdit_Esquerdo.Checked && !checkEdit_Direito.Checked)
            {
                Util.Mensagem.Exibir_Aviso("É necessário selecionar ao menos 1 posição de sanfona");
                return null;
            }

            // This fetches the item created by Incluir_Item on the previous page, and the changes
            // are written into it in place.
            Util_Gerador.Util_MP_Item myMP_Sanfona = Def_Transporte_Borracha.Pegar_MP_Sanfona();
            myMP_Sanfona.Sanfona_Esquerda = checkEdit_Esquerdo.Checked;
            // A set-back is kept only for a checked side. For example, left checked with 30 and
            // right unchecked with 15 gives left set-back 30 and right set-back 0.
            myMP_Sanfona.Sanfona_Esquerda_Recuo = checkEdit_Esquerdo.Checked ? caltarixTextEditNumero_Recuo_Esquerdo.Valor : 0;
            myMP_Sanfona.Sanfona_Direita = checkEdit_Direito.Checked;
            myMP_Sanfona.Sanfona_Direita_Recuo = checkEdit_Direito.Checked ? caltarixTextEditNumero_Recuo_Direito.Valor : 0;

            // Generation uses the whole rubber-belt definition, including the base belt, closure
            // and any staple item.
            return Gerar_Transporte_Borracha(Def_Transporte_Borracha);
        }
    }
}
