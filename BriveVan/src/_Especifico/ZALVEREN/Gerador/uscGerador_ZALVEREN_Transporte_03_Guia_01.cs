// Written from its callers (uscGerador_ZALVEREN_Transporte_02, frmGerador_ZALVEREN); see uscGerador_ZALVEREN_Acessorio_01.
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class uscGerador_ZALVEREN_Transporte_03_Guia_01 : uscGerador_ZALVEREN_Acessorio_01
    {
        public Util_Gerador.Definicao_Transporte Def_Transporte { get; set; }

        private CALTARIXTextEditNumero caltarixTextEditNumero_Medida_Base;

        public uscGerador_ZALVEREN_Transporte_03_Guia_01(UserControl anterior) : base(anterior, "Guia")
        {
            caltarixTextEditNumero_Medida_Base = Adicionar_Numero("Medida da base (MM):");
        }

        /// <summary>
        /// Removes the guide line from the shared definition through Excluir_MP_Guia.
        /// </summary>
        protected override void Excluir_Item() { Def_Transporte.Excluir_MP_Guia(); }

        /// <summary>
        /// Marks the item as the guide, stores the base measure typed on this page and appends the
        /// item to the definition's raw-material list.
        /// </summary>
        protected override void Incluir_Item(Util_Gerador.Util_MP_Item item)
        {
            item.Eh_Guia = true;
            item.Guia_Medida_da_Base = caltarixTextEditNumero_Medida_Base.Valor;
            Def_Transporte.Materias_Prima.Add(item);
        }

        /// <summary>
        /// When a guide was applied, the next page asks for its positions; otherwise the guide
        /// steps are skipped and the flow goes straight to the bellows page, each time with the
        /// same definition.
        /// </summary>
        protected override Util_Gerador.Util_Retorno Seguir(bool bAplicado)
        {
            if (bAplicado)
            {
                uscGerador_ZALVEREN_Transporte_03_Guia_02 myGuia = new uscGerador_ZALVEREN_Transporte_03_Guia_02(this);
                myGuia.Def_Transporte = Def_Transporte;
                return Avancar(myGuia);
            }

            uscGerador_ZALVEREN_Transporte_04_Sanfona_01 myProximo = new uscGerador_ZALVEREN_Transporte_04_Sanfona_01(this);
            myProximo.Def_Transporte = Def_Transporte;
            return Avancar(myProximo);
        }
    }
}
