// Written from its callers (uscGerador_ZALVEREN_Transporte_03_Guia_01, frmGerador_ZALVEREN): the guide's
// positions and set-backs that Util_Gerador reads from the guide line (Guia_*), in the way the
// existing uscGerador_ZALVEREN_Transporte_04_Sanfona_02 reads the bellows' sides.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Transporte_03_Guia_02 : uscGerador_ZALVEREN_Passo
    {
        /// <summary>
        /// Must be set by the previous page before Proximo runs; Proximo reads the guide line from
        /// it.
        /// </summary>
        public Util_Gerador.Definicao_Transporte Def_Transporte { get; set; }

        private CheckEdit checkEdit_Superior_Esquerda;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Superior_Esquerda_Recuo;
        private CheckEdit checkEdit_Superior_Centro;
        private CheckEdit checkEdit_Superior_Direita;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Superior_Direita_Recuo;
        private CheckEdit checkEdit_Inferior_Esquerda;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Inferior_Esquerda_Recuo;
        private CheckEdit checkEdit_Inferior_Centro;
        private CheckEdit checkEdit_Inferior_Direita;
        private CALTARIXTextEditNumero caltarixTextEditNumero_Inferior_Direita_Recuo;

        public uscGerador_ZALVEREN_Transporte_03_Guia_02(UserControl anterior) : base(anterior)
        {
            // Each corner option is followed by its own set-back field, added in that order so the
            // field sits under its option; the two centre positions take no set-back.
            checkEdit_Superior_Esquerda = Adicionar_Opcao("Superior esquerda");
            caltarixTextEditNumero_Superior_Esquerda_Recuo = Adicionar_Numero("Recuo (MM):", false);
            checkEdit_Superior_Centro = Adicionar_Opcao("Superior centro");
            checkEdit_Superior_Direita = Adicionar_Opcao("Superior direita");
            caltarixTextEditNumero_Superior_Direita_Recuo = Adicionar_Numero("Recuo (MM):", false);
            checkEdit_Inferior_Esquerda = Adicionar_Opcao("Inferior esquerda");
            caltarixTextEditNumero_Inferior_Esquerda_Recuo = Adicionar_Numero("Recuo (MM):", false);
            checkEdit_Inferior_Centro = Adicionar_Opcao("Inferior centro");
            checkEdit_Inferior_Direita = Adicionar_Opcao("Inferior direita");
            caltarixTextEditNumero_Inferior_Direita_Recuo = Adicionar_Numero("Recuo (MM):", false);
        }

        /// <summary>
        /// Checks that at least one of the six positions is chosen, writes all six and their
        /// set-backs into the guide line, then opens the bellows page.
        /// </summary>
        public Util_Gerador.Util_Retorno Proximo()
        {
            if (!checkEdit_Superior_Esquerda.Checked && !checkEdit_Superior_Centro.Checked && !checkEdit_Superior_Direita.Checked
                && !checkEdit_Inferior_Esquerda.Checked && !checkEdit_Inferior_Centro.Checked && !checkEdit_Inferior_Direita.Checked)
            {
                Util.Mensagem.Exibir_Aviso("É necessário selecionar ao menos 1 posição de guia");
                // With nothing chosen the user is warned and null is returned before anything is
                // written to the guide line.
                return null;
            }

            // A position not chosen keeps no set-back.
            Util_Gerador.Util_MP_Item myMP_Guia = Def_Transporte.Pegar_MP_Guia();
            // Every flag and set-back is assigned on each pass, so coming back to this page and
            // changing the choice replaces the earlier values.
            myMP_Guia.Guia_Superior_Esquerda = checkEdit_Superior_Esquerda.Checked;
            // Example: upper left ticked with 15 typed stores true and 15; unticked with 15 still
            // in the box it stores false and 0.
            myMP_Guia.Guia_Superior_Esquerda_Recuo = checkEdit_Superior_Esquerda.Checked ? caltarixTextEditNumero_Superior_Esquerda_Recuo.Valor : 0;
            myMP_Guia.Guia_Superior_Centro = checkEdit_Superior_Centro.Checked;
            myMP_Guia.Guia_Superior_Direita = checkEdit_Superior_Direita.Checked;
            myMP_Guia.Guia_Superior_Direita_Recuo = checkEdit_Superior_Direita.Checked ? caltarixTextEditNumero_Superior_Direita_Recuo.Valor : 0;
            myMP_Guia.Guia_Inferior_Esquerda = checkEdit_Inferior_Esquerda.Checked;
            myMP_Guia.Guia_Inferior_Esquerda_Recuo = checkEdit_Inferior_Esquerda.Checked ? caltarixTextEditNumero_Inferior_Esquerda_Recuo.Valor : 0;
            myMP_Guia.Guia_Inferior_Centro = checkEdit_Inferior_Centro.Checked;
            myMP_Guia.Guia_Inferior_Direita = checkEdit_Inferior_Direita.Checked;
            myMP_Guia.Guia_Inferior_Direita_Recuo = checkEdit_Inferior_Direita.Checked ? caltarixTextEditNumero_Inferior_Direita_Recuo.Valor : 0;

            // The bellows page gets the same definition, so the guide settings written here travel
            // on with it.
            uscGerador_ZALVEREN_Transporte_04_Sanfona_01 myProximo = new uscGerador_ZALVEREN_Transporte_04_Sanfona_01(this);
            myProximo.Def_Transporte = Def_Transporte;
            return Avancar(myProximo);
        }
    }
}
