// Written from its caller (frmManutencao_Pre_NFe_Portaria: built with the form, given Criar_Ribbon and Carregar when
// chosen): the gatehouse stage of the pre-registered incoming NF-e (see uscManutencao_Pre_NFe), whose buttons record
// the goods' entry and exit on the focused note (clsPre_DFe_NFe.Liberar_Entrada_Documento_Portaria,
// Liberar_Saida_Documento_Portaria).
using DevExpress.XtraBars.Ribbon;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public class uscManutencao_Pre_NFe_Portaria : uscManutencao_Pre_NFe
    {
        protected override bool Exibir_Criticas => false;

        protected override void Criar_Botoes(RibbonPageGroup objGrupo)
        {
            Criar_Botao(objGrupo, "Liberar Entrada", "barButtonItem_Liberar_Entrada", eIcones_ImageIndex_16_32.Seta_Direita).ItemClick += (s, e) =>
                Executar_No_Focado("Confirma a entrada da nota selecionada?", n => n.Liberar_Entrada_Documento_Portaria());
            Criar_Botao(objGrupo, "Liberar Saída", "barButtonItem_Liberar_Saida", eIcones_ImageIndex_16_32.Seta_Esquerda).ItemClick += (s, e) =>
                Executar_No_Focado("Confirma a saída do veículo da nota selecionada?", n => n.Liberar_Saida_Documento_Portaria());
        }
    }
}
