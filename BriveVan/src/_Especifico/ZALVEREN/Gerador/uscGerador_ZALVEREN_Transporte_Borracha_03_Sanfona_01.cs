// Written from its callers (uscGerador_ZALVEREN_Transporte_Borracha_02, frmGerador_ZALVEREN); see
// uscGerador_ZALVEREN_Acessorio_01. Without the bellows the rubber belt is generated here.
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    /// <summary>
    /// Bellows page of the rubber belt. When bellows are applied, it adds a bellows item carrying
    /// the base measure and moves on to the page for sides and set-backs. When they are not, it
    /// generates the rubber belt immediately from the definition.
    /// </summary>
    public class uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01 : uscGerador_ZALVEREN_Acessorio_01
    {
        public Util_Gerador.Definicao_Transporte_Borracha Def_Transporte_Borracha { get; set; }

        private CALTARIXTextEditNumero caltarixTextEditNumero_Medida_Base;

        public uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01(UserControl anterior) : base(anterior, "Sanfona")
        {
            caltarixTextEditNumero_Medida_Base = Adicionar_Numero("Medida da base (MM):");
        }

        /// <summary>
        /// Removes the bellows items from the definition so that none are left from an earlier
        /// choice.
        /// </summary>
        protected override void Excluir_Item() { Def_Transporte_Borracha.Excluir_MP_Sanfona(); }

        protected override void Incluir_Item(Util_Gerador.Util_MP_Item item)
        {
            item.Eh_Sanfona = true;
            // The base measure is taken from the numeric field when the item is added, not later.
            item.Sanfona_Medida_da_Base = caltarixTextEditNumero_Medida_Base.Valor;
            Def_Transporte_Borracha.Materias_Prima.Add(item);
        }

        protected override Util_Gerador.Util_Retorno Seguir(bool bAplicado)
        {
            // When no bellows are applied, the sides page is skipped and the belt is generated
            // immediately.
            if (!bAplicado)
                return Gerar_Transporte_Borracha(Def_Transporte_Borracha);

            // The sides page shares this definition and edits the bellows item added in
            // Incluir_Item.
            uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02 myProximo = new uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02(this);
            myProximo.Def_Transporte_Borracha = Def_Transporte_Borracha;
            return Avancar(myProximo);
        }
    }
}
