// Written from its callers (frmGerador_HP): the conveyor belt's guia step (product and base measure) stands in no part.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    /// <summary>
    /// Guia accessory step. The base class handles the product and apply choice for the "guia" item
    /// found through Pegar_MP_Guia, and this class adds the base measure. The overrides tell the
    /// base how to find, remove and mark the guia item, and which step comes next in each case.
    /// </summary>
    public class uscGerador_HP_Transporte_03_Guia_01 : uscGerador_HP_Transporte_Acessorio
    {
        private readonly SpinEdit spinEdit_Medida_Base = Novo_Numero();

        public uscGerador_HP_Transporte_03_Guia_01(UserControl anterior, Util_Gerador.Definicao_Transporte def)
            : base(anterior, def, "guia", def.Pegar_MP_Guia())
        {
            Adicionar_Campo("Medida da base (MM)", spinEdit_Medida_Base);
            // An existing guia item pre-fills the measure; without one the spin keeps its initial
            // value.
            if (Atual != null) spinEdit_Medida_Base.EditValue = Atual.Guia_Medida_da_Base;
            Ajustar_Campos();
        }

        protected override void Ajustar_Campos()
        {
            base.Ajustar_Campos();
            // The base adjusts its own fields first, and the measure stays editable only while
            // checkEdit_Aplicar is checked.
            if (spinEdit_Medida_Base != null) spinEdit_Medida_Base.Enabled = checkEdit_Aplicar.Checked;
        }

        protected override Util_Gerador.Util_MP_Item Atual => myDef_Transporte.Pegar_MP_Guia();
        protected override void Excluir() { myDef_Transporte.Excluir_MP_Guia(); }
        protected override void Marcar(Util_Gerador.Util_MP_Item objItem)
        {
            objItem.Eh_Guia = true;
            // The measure is copied onto the item together with the guia flag.
            objItem.Guia_Medida_da_Base = spinEdit_Medida_Base.Value;
        }
        /// <summary>
        /// Segundo_Passo leads to the guia positions step, while Proximo_Acessorio goes straight to
        /// the sanfona step.
        /// </summary>
        protected override UserControl Segundo_Passo() { return new uscGerador_HP_Transporte_03_Guia_02(this, myDef_Transporte); }
        protected override UserControl Proximo_Acessorio() { return new uscGerador_HP_Transporte_04_Sanfona_01(this, myDef_Transporte); }
    }
}
