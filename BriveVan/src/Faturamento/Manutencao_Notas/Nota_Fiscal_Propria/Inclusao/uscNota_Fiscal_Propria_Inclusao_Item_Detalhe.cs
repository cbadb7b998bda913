/*
 * Builds the editor for one item of an own-issued invoice by placing twelve sub-blocks into the
 * designer's panels: a price strip docked above the layout, an identification block on top, nine
 * tax blocks as tabs, and a complement block at the bottom. Carregar pushes an item into every
 * block except the price one and then sets which blocks accept edits. Atualizar_Dados collects the
 * edits back into one save record. The read-only values and the unit price event and setter are
 * passed straight through to the identification or complement block. The ICMS block can ask this
 * control to open the ICMS ST helper dialog, whose results are written back into that block.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    public partial class uscNota_Fiscal_Propria_Inclusao_Item_Detalhe : XtraUserControl
    {
        /// <summary>
        /// One block per designer panel, created by field initializers, so all exist before the
        /// constructor body runs and stay with this control for its lifetime.
        /// </summary>
        uscNota_Fiscal_Propria_Inclusao_Item_Preco               myUscPreco               = new uscNota_Fiscal_Propria_Inclusao_Item_Preco();
        uscNota_Fiscal_Propria_Inclusao_Item_Identificacao       myUscIdentificacao       = new uscNota_Fiscal_Propria_Inclusao_Item_Identificacao();
        uscNota_Fiscal_Propria_Inclusao_Item_Complemento         myUscComplemento         = new uscNota_Fiscal_Propria_Inclusao_Item_Complemento();
        uscNF_Propria_Item_ICMS                                  myUscICMS                = new uscNF_Propria_Item_ICMS();
        uscNF_Propria_Item_ICMS_ICMSUFDest                       myUscICMS_UF_Destino     = new uscNF_Propria_Item_ICMS_ICMSUFDest();
        uscNF_Propria_Item_IPI                                   myUscIPI                 = new uscNF_Propria_Item_IPI();
        uscNF_Propria_Item_PIS                                   myUscPIS                 = new uscNF_Propria_Item_PIS();
        uscNF_Propria_Item_COFINS                                myUscCOFINS              = new uscNF_Propria_Item_COFINS();
        uscNF_Propria_Item_II                                    myUscII                  = new uscNF_Propria_Item_II();
        uscNF_Propria_Item_Devolvidos                            myUscDevolvidos          = new uscNF_Propria_Item_Devolvidos();
        uscNF_Propria_Item_Outros                                myUscOutros              = new uscNF_Propria_Item_Outros();
        uscNF_Propria_Item_IBSCBS                                myUscIBSCBS              = new uscNF_Propria_Item_IBSCBS();
        //
        public uscNota_Fiscal_Propria_Inclusao_Item_Detalhe()
        {
            InitializeComponent();
            //
            Adicionar_Bloco(panelControl_Preco, myUscPreco);
            // Each Adicionar_Bloco call needs the panel built by InitializeComponent, so none of
            // them can move above it.
            Adicionar_Bloco(panelControl_Identificacao, myUscIdentificacao);
            Adicionar_Bloco(panelControl_Complemento, myUscComplemento);
            Adicionar_Bloco(panelControl_ICMS, myUscICMS);
            Adicionar_Bloco(panelControl_ICMS_UF_Destino, myUscICMS_UF_Destino);
            Adicionar_Bloco(panelControl_IPI, myUscIPI);
            Adicionar_Bloco(panelControl_PIS, myUscPIS);
            Adicionar_Bloco(panelControl_COFINS, myUscCOFINS);
            Adicionar_Bloco(panelControl_II, myUscII);
            Adicionar_Bloco(panelControl_Devolvidos, myUscDevolvidos);
            Adicionar_Bloco(panelControl_Outros, myUscOutros);
            Adicionar_Bloco(panelControl_IBSCBS, myUscIBSCBS);
            //
            myUscICMS.Auxilio_ST_Solicitado += (s, e) => Abrir_Auxilio_ST();
        }
        //
        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Filling the host panel makes the block follow the size the layout gives the panel,
            // for example the 994 by 375 tab area.
            objBloco.Dock = DockStyle.Fill;
            objPainel.Controls.Add(objBloco);
        }
        //
        public uscNota_Fiscal_Propria_Inclusao_Item_Preco Preco { get { return myUscPreco; } }
        //
        private void Abrir_Auxilio_ST()
        {
            // The dialog is disposed when the block ends, whether or not the user confirms.
            using (Fiscal.Diversos.Formacao_ICMS_ST.frmICMS_ST frm = new Fiscal.Diversos.Formacao_ICMS_ST.frmICMS_ST())
            {
                // The dialog starts from the values now on screen: ICMS rate and total from
                // identification, IVA from the ICMS block.
                frm.Aliquota_ICMS_Origem = myUscIdentificacao.ICMS_Aliquota_Atual;
                frm.IVA                  = myUscICMS.IVA_Atual;
                frm.Total_Produtos       = myUscIdentificacao.Total_Atual;
                //
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only OK writes IVA, ST base and ST value back; on cancel the ICMS block
                    // keeps its values.
                    myUscICMS.Aplicar_Auxilio_ST(frm.IVA, frm.Base_ICMS_ST, frm.Valor_ICMS_ST);
                }
            }
        }
        //
        public string Descricao_Atual     { get { return myUscIdentificacao.Descricao_Atual;     } }
        public decimal Quantidade_Atual   { get { return myUscIdentificacao.Quantidade_Atual;    } }
        public decimal Unitario_Atual     { get { return myUscIdentificacao.Unitario_Atual;      } }
        public bool Movimenta_Estoque_Atual { get { return myUscComplemento.Movimenta_Estoque_Atual; } }
        /// <summary>
        /// Handlers are added to and removed from the identification block itself, so this control
        /// keeps no list of its own.
        /// </summary>
        public event EventHandler         Unitario_Alterado   { add { myUscIdentificacao.Unitario_Alterado += value; } remove { myUscIdentificacao.Unitario_Alterado -= value; } }
        public void                       Definir_Unitario    (decimal dUnitario) { myUscIdentificacao.Definir_Unitario(dUnitario); }
        //
        public void Atualizar_Dados(Nota_Fiscal_Propria_Item_Gravacao.Dados objDados)
        {
            // Every block writes its part of the same objDados, and the price block is not read
            // here; callers reach it through Preco.
            myUscIdentificacao  .Atualizar_Dados(objDados); 
            myUscComplemento    .Atualizar_Dados(objDados);
            myUscICMS           .Atualizar_Dados(objDados);
            myUscICMS_UF_Destino.Atualizar_Dados(objDados);
            myUscIPI            .Atualizar_Dados(objDados);
            myUscPIS            .Atualizar_Dados(objDados);
            myUscCOFINS         .Atualizar_Dados(objDados);
            myUscII             .Atualizar_Dados(objDados);
            myUscDevolvidos     .Atualizar_Dados(objDados);
            myUscOutros         .Atualizar_Dados(objDados);
            myUscIBSCBS         .Atualizar_Dados(objDados);
        }
        //
        public void Carregar(clsNota_Fiscal_Propria_Item objItem, bool bMovimenta_Estoque)
        {
            myUscIdentificacao  .Carregar(objItem);
            // The complement block is the only one that also takes the stock movement flag.
            myUscComplemento    .Carregar(objItem, bMovimenta_Estoque);
            myUscICMS           .Carregar(objItem);
            myUscICMS_UF_Destino.Carregar(objItem);
            myUscIPI            .Carregar(objItem);
            myUscPIS            .Carregar(objItem);
            myUscCOFINS         .Carregar(objItem);
            myUscII             .Carregar(objItem);
            myUscDevolvidos     .Carregar(objItem);
            myUscOutros         .Carregar(objItem);
            myUscIBSCBS         .Carregar(objItem);
            //
            myUscICMS           .Bloquear(false);
            // Only the ICMS block gets the ST helper enabled.
            myUscICMS           .Habilitar_Auxilio_ST(true);
            myUscICMS           .Travar_Calculados();
            // The ICMS destination-state block is the only one fully locked; the others stay
            // editable.
            myUscICMS_UF_Destino.Bloquear(true);
            myUscIPI            .Bloquear(false);
            myUscIPI            .Travar_Calculados();
            myUscPIS            .Bloquear(false);
            myUscCOFINS         .Bloquear(false);
            myUscII             .Bloquear(false);
            myUscDevolvidos     .Bloquear(false);
            myUscOutros         .Bloquear(false);
            myUscIBSCBS         .Bloquear(false);
            // The IBS/CBS block freezes both its unsaved fields and its calculated fields.
            myUscIBSCBS         .Travar_Nao_Gravados();
            myUscIBSCBS         .Travar_Calculados();
        }
    }
}
