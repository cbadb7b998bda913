// Written from its callers: the accessory steps of the conveyor belts (guide, bellows, slat:
// uscGerador_ZALVEREN_Transporte_03_Guia_01, _04_Sanfona_01, _05_Talisca_01,
// _Transporte_Borracha_03_Sanfona_01). Each asks whether the accessory is applied and which product
// it is; an applied accessory enters the definition as one raw-material line with its Eh_ flag
// (Util_Gerador's Pegar_MP_/Excluir_MP_), one not applied leaves it out.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public abstract class uscGerador_ZALVEREN_Acessorio_01 : uscGerador_ZALVEREN_Passo
    {
        protected CheckEdit checkEdit_Aplicar;
        private clsProduto myAcessorio_Produto;

        protected uscGerador_ZALVEREN_Acessorio_01(UserControl anterior, string sAcessorio) : base(anterior)
        {
            checkEdit_Aplicar = Adicionar_Opcao("Aplicar " + sAcessorio.ToLower());
            Adicionar_Produto(sAcessorio + ":", objProduto => myAcessorio_Produto = objProduto);
        }

        public Util_Gerador.Util_Retorno Proximo()
        {
            Excluir_Item();

            if (!checkEdit_Aplicar.Checked)
                return Seguir(false);

            if (myAcessorio_Produto == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o produto do acessório.");
                return null;
            }
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return null;

            Util_Gerador.Util_MP_Item item = new Util_Gerador.Util_MP_Item { Produto = myAcessorio_Produto };
            Incluir_Item(item);

            return Seguir(true);
        }

        /// <summary>
        /// Removes the accessory's line from the definition (Excluir_MP_ of the definition).
        /// </summary>
        protected abstract void Excluir_Item();

        /// <summary>
        /// Marks the line as this accessory, fills its fields from the step and adds it to the definition.
        /// </summary>
        protected abstract void Incluir_Item(Util_Gerador.Util_MP_Item item);

        /// <summary>
        /// The next step, or the generation when this is the last one.
        /// </summary>
        protected abstract Util_Gerador.Util_Retorno Seguir(bool bAplicado);
    }
}
