// Written from its callers (uscGerador_ZALVEREN_Transporte_03_Guia_01/_02, frmGerador_ZALVEREN); see
// uscGerador_ZALVEREN_Acessorio_01. The bellows' sides are read by the existing
// uscGerador_ZALVEREN_Transporte_04_Sanfona_02, which finds the line through Pegar_MP_Sanfona.
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Transporte_04_Sanfona_01 : uscGerador_ZALVEREN_Acessorio_01
    {
        public Util_Gerador.Definicao_Transporte Def_Transporte { get; set; }

        private CALTARIXTextEditNumero caltarixTextEditNumero_Medida_Base;

        public uscGerador_ZALVEREN_Transporte_04_Sanfona_01(UserControl anterior) : base(anterior, "Sanfona")
        {
            caltarixTextEditNumero_Medida_Base = Adicionar_Numero("Medida da base (MM):");
        }

        /// <summary>
        /// Removes the bellows line from the shared definition through Excluir_MP_Sanfona.
        /// </summary>
        protected override void Excluir_Item() { Def_Transporte.Excluir_MP_Sanfona(); }

        /// <summary>
        /// Marks the item as the bellows, stores the base measure typed on this page and appends
        /// the item to the shared raw-material list.
        /// </summary>
        protected override void Incluir_Item(Util_Gerador.Util_MP_Item item)
        {
            item.Eh_Sanfona = true;
            item.Sanfona_Medida_da_Base = caltarixTextEditNumero_Medida_Base.Valor;
            Def_Transporte.Materias_Prima.Add(item);
        }

        /// <summary>
        /// With a bellows applied, the next page asks for its sides; without one the flow skips to
        /// the Talisca page, and either way the same definition object moves on, carrying the guide
        /// and bellows lines added so far.
        /// </summary>
        protected override Util_Gerador.Util_Retorno Seguir(bool bAplicado)
        {
            if (bAplicado)
            {
                uscGerador_ZALVEREN_Transporte_04_Sanfona_02 mySanfona = new uscGerador_ZALVEREN_Transporte_04_Sanfona_02(this);
                mySanfona.Def_Transporte = Def_Transporte;
                return Avancar(mySanfona);
            }

            uscGerador_ZALVEREN_Transporte_05_Talisca_01 myProximo = new uscGerador_ZALVEREN_Transporte_05_Talisca_01(this);
            myProximo.Def_Transporte = Def_Transporte;
            return Avancar(myProximo);
        }
    }
}
