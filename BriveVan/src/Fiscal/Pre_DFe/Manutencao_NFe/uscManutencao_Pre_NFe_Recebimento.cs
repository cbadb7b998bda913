// Written from its callers (frmManutencao_Pre_NFe_Recebimento: built with the form, given Criar_Ribbon and Carregar when
// chosen; Util_PreDFe, whose Receber and Decidir_Custo_Preco wait for a note and the list to reload): the receiving stage
// of the pre-registered incoming NF-e (see uscManutencao_Pre_NFe). Its buttons record the receiving release on the
// focused note (clsPre_DFe_NFe.Liberar_Documento_Recebimento), enter it as a third-party invoice (Util_PreDFe.Receber)
// and decide its items' cost and price (Util_PreDFe.Decidir_Custo_Preco, all items).
using System;
using DevExpress.XtraBars.Ribbon;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public class uscManutencao_Pre_NFe_Recebimento : uscManutencao_Pre_NFe
    {
        protected override bool Exibir_Criticas => false;

        protected override void Criar_Botoes(RibbonPageGroup objGrupo)
        {
            Criar_Botao(objGrupo, "Liberar Recebimento", "barButtonItem_Liberar_Recebimento", eIcones_ImageIndex_16_32.OK).ItemClick += (s, e) =>
                Executar_No_Focado("Confirma o recebimento da nota selecionada?", n => n.Liberar_Documento_Recebimento());
            Criar_Botao(objGrupo, "Gerar Entrada", "barButtonItem_Receber", eIcones_ImageIndex_16_32.Processar).ItemClick += (s, e) =>
            {
                if (Linha_Selecionada()) Util_PreDFe.Receber(ID_Focado, "Pré-Entrada - Recebimento", Carregar);
            };
            Criar_Botao(objGrupo, "Custo e Preço", "barButtonItem_Custo_Preco", eIcones_ImageIndex_16_32.Dinheiro_Cifrao).ItemClick += (s, e) =>
            {
                if (Linha_Selecionada()) Util_PreDFe.Decidir_Custo_Preco(Convert.ToInt32(ID_Focado), false);
            };
        }
    }
}
