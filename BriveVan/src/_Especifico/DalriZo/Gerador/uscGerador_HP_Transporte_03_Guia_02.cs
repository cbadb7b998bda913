// Written from its callers (frmGerador_HP): the conveyor belt's guia positions step stands in no part.
// The six positions and the set-backs of the four side ones (Util_MP_Item's Guia_* fields); the generator
// takes one guia length per position chosen.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Guia positions step. It shows six position checkboxes, four of which carry a set-back in MM.
    /// The values are loaded from, and saved back to, the guia item of the shared
    /// Definicao_Transporte. Proximo refuses to continue when no position is chosen. Otherwise it
    /// writes every flag and set-back into that item and moves on to the sanfona step.
    /// </summary>
    public class uscGerador_HP_Transporte_03_Guia_02 : uscGerador_HP_Transporte_Passo
    {
        private readonly CheckEdit checkEdit_Superior_Esquerda = new CheckEdit { Text = "Superior esquerda" };
        private readonly SpinEdit spinEdit_Superior_Esquerda_Recuo = Novo_Numero();
        private readonly CheckEdit checkEdit_Superior_Centro = new CheckEdit { Text = "Superior centro" };
        private readonly CheckEdit checkEdit_Superior_Direita = new CheckEdit { Text = "Superior direita" };
        private readonly SpinEdit spinEdit_Superior_Direita_Recuo = Novo_Numero();
        private readonly CheckEdit checkEdit_Inferior_Esquerda = new CheckEdit { Text = "Inferior esquerda" };
        private readonly SpinEdit spinEdit_Inferior_Esquerda_Recuo = Novo_Numero();
        private readonly CheckEdit checkEdit_Inferior_Centro = new CheckEdit { Text = "Inferior centro" };
        private readonly CheckEdit checkEdit_Inferior_Direita = new CheckEdit { Text = "Inferior direita" };
        private readonly SpinEdit spinEdit_Inferior_Direita_Recuo = Novo_Numero();

        public uscGerador_HP_Transporte_03_Guia_02(UserControl anterior, Util_Gerador.Definicao_Transporte def)
            : base(anterior, def)
        {
            // Each side set-back field is listed right after its checkbox; the two centre
            // positions have no set-back.
            Adicionar_Campo(string.Empty, checkEdit_Superior_Esquerda);
            Adicionar_Campo("Recuo superior esquerdo (MM)", spinEdit_Superior_Esquerda_Recuo);
            Adicionar_Campo(string.Empty, checkEdit_Superior_Centro);
            Adicionar_Campo(string.Empty, checkEdit_Superior_Direita);
            Adicionar_Campo("Recuo superior direito (MM)", spinEdit_Superior_Direita_Recuo);
            Adicionar_Campo(string.Empty, checkEdit_Inferior_Esquerda);
            Adicionar_Campo("Recuo inferior esquerdo (MM)", spinEdit_Inferior_Esquerda_Recuo);
            Adicionar_Campo(string.Empty, checkEdit_Inferior_Centro);
            Adicionar_Campo(string.Empty, checkEdit_Inferior_Direita);
            Adicionar_Campo("Recuo inferior direito (MM)", spinEdit_Inferior_Direita_Recuo);

            // The fields are filled from the guia item, so coming back to this step shows the last
            // saved choices, including set-backs stored as 0 for unchosen positions.
            Util_Gerador.Util_MP_Item objGuia = def.Pegar_MP_Guia();
            checkEdit_Superior_Esquerda.Checked = objGuia.Guia_Superior_Esquerda;
            spinEdit_Superior_Esquerda_Recuo.EditValue = objGuia.Guia_Superior_Esquerda_Recuo;
            checkEdit_Superior_Centro.Checked = objGuia.Guia_Superior_Centro;
            checkEdit_Superior_Direita.Checked = objGuia.Guia_Superior_Direita;
            spinEdit_Superior_Direita_Recuo.EditValue = objGuia.Guia_Superior_Direita_Recuo;
            checkEdit_Inferior_Esquerda.Checked = objGuia.Guia_Inferior_Esquerda;
            spinEdit_Inferior_Esquerda_Recuo.EditValue = objGuia.Guia_Inferior_Esquerda_Recuo;
            checkEdit_Inferior_Centro.Checked = objGuia.Guia_Inferior_Centro;
            checkEdit_Inferior_Direita.Checked = objGuia.Guia_Inferior_Direita;
            spinEdit_Inferior_Direita_Recuo.EditValue = objGuia.Guia_Inferior_Direita_Recuo;
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            // All six positions unchecked is the only case rejected. Set-backs are not validated,
            // so a chosen side position can keep a set-back of 0.
            if (!checkEdit_Superior_Esquerda.Checked && !checkEdit_Superior_Centro.Checked && !checkEdit_Superior_Direita.Checked
                && !checkEdit_Inferior_Esquerda.Checked && !checkEdit_Inferior_Centro.Checked && !checkEdit_Inferior_Direita.Checked)
            {
                Util.Mensagem.Exibir_Aviso("É necessário selecionar ao menos 1 posição de guia");
                return null;
            }

            // A set-back counts only where its position is chosen.
            Util_Gerador.Util_MP_Item objGuia = myDef_Transporte.Pegar_MP_Guia();
            // Each flag is stored together with its set-back. For example, superior esquerda
            // unchecked with 15 typed stores false and 0, while checked it stores true and 15.
            objGuia.Guia_Superior_Esquerda = checkEdit_Superior_Esquerda.Checked;
            objGuia.Guia_Superior_Esquerda_Recuo = checkEdit_Superior_Esquerda.Checked ? spinEdit_Superior_Esquerda_Recuo.Value : 0;
            objGuia.Guia_Superior_Centro = checkEdit_Superior_Centro.Checked;
            objGuia.Guia_Superior_Direita = checkEdit_Superior_Direita.Checked;
            objGuia.Guia_Superior_Direita_Recuo = checkEdit_Superior_Direita.Checked ? spinEdit_Superior_Direita_Recuo.Value : 0;
            objGuia.Guia_Inferior_Esquerda = checkEdit_Inferior_Esquerda.Checked;
            objGuia.Guia_Inferior_Esquerda_Recuo = checkEdit_Inferior_Esquerda.Checked ? spinEdit_Inferior_Esquerda_Recuo.Value : 0;
            objGuia.Guia_Inferior_Centro = checkEdit_Inferior_Centro.Checked;
            objGuia.Guia_Inferior_Direita = checkEdit_Inferior_Direita.Checked;
            objGuia.Guia_Inferior_Direita_Recuo = checkEdit_Inferior_Direita.Checked ? spinEdit_Inferior_Direita_Recuo.Value : 0;

            // The definition goes on to the same sanfona step that Guia_01's Proximo_Acessorio
            // returns.
            return Ir_Para(new uscGerador_HP_Transporte_04_Sanfona_01(this, myDef_Transporte), true);
        }
    }
}
