// Written from its callers (frmGerador_HP): the conveyor belt's sanfona sides step stands in no part.
// The left and right sides and their set-backs (Util_MP_Item's Sanfona_* fields); the talisca follows.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Second sanfona step. It edits the sides of the item the first step marked and writes them
    /// back only when Proximo passes.
    /// </summary>
    public class uscGerador_HP_Transporte_04_Sanfona_02 : uscGerador_HP_Transporte_Passo
    {
        private readonly CheckEdit checkEdit_Esquerdo = new CheckEdit { Text = "Esquerdo" };
        private readonly SpinEdit spinEdit_Recuo_Esquerdo = Novo_Numero();
        private readonly CheckEdit checkEdit_Direito = new CheckEdit { Text = "Direito" };
        private readonly SpinEdit spinEdit_Recuo_Direito = Novo_Numero();

        public uscGerador_HP_Transporte_04_Sanfona_02(UserControl anterior, Util_Gerador.Definicao_Transporte def)
            : base(anterior, def)
        {
            // An empty caption leaves the label column blank; the check box shows its own text.
            Adicionar_Campo(string.Empty, checkEdit_Esquerdo);
            Adicionar_Campo("Recuo esquerdo (MM)", spinEdit_Recuo_Esquerdo);
            Adicionar_Campo(string.Empty, checkEdit_Direito);
            Adicionar_Campo("Recuo direito (MM)", spinEdit_Recuo_Direito);

            // The sanfona item is read without a null check, so it must already exist in the
            // definition when this step opens.
            Util_Gerador.Util_MP_Item objSanfona = def.Pegar_MP_Sanfona();
            checkEdit_Esquerdo.Checked = objSanfona.Sanfona_Esquerda;
            spinEdit_Recuo_Esquerdo.EditValue = objSanfona.Sanfona_Esquerda_Recuo;
            checkEdit_Direito.Checked = objSanfona.Sanfona_Direita;
            spinEdit_Recuo_Direito.EditValue = objSanfona.Sanfona_Direita_Recuo;
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            // At least one side must be chosen. On failure null is returned and nothing is written
            // to the item.
            if (!checkEdit_Esquerdo.Checked && !checkEdit_Direito.Checked)
            {
                Util.Mensagem.Exibir_Aviso("É necessário selecionar ao menos 1 posição de sanfona");
                return null;
            }

            Util_Gerador.Util_MP_Item objSanfona = myDef_Transporte.Pegar_MP_Sanfona();
            objSanfona.Sanfona_Esquerda = checkEdit_Esquerdo.Checked;
            // An unchecked side stores 0 whatever its field holds. Example: left unchecked with 15
            // typed gives Sanfona_Esquerda_Recuo 0, and right checked with 20 keeps 20.
            objSanfona.Sanfona_Esquerda_Recuo = checkEdit_Esquerdo.Checked ? spinEdit_Recuo_Esquerdo.Value : 0;
            objSanfona.Sanfona_Direita = checkEdit_Direito.Checked;
            objSanfona.Sanfona_Direita_Recuo = checkEdit_Direito.Checked ? spinEdit_Recuo_Direito.Value : 0;

            // The item is updated before moving on, so the talisca step and any return here see
            // the new sides.
            return Ir_Para(new uscGerador_HP_Transporte_05_Talisca_01(this, myDef_Transporte), true);
        }
    }
}
