using DevExpress.XtraEditors;
using System.Windows.Forms;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
   public partial class uscNota_Fiscal_Propria_Outros: DevExpress.XtraEditors.XtraUserControl
   {
      private uscNota_Fiscal_Propria_Outros_Origem myUscOrigem = new uscNota_Fiscal_Propria_Outros_Origem();
      private uscNota_Fiscal_Propria_Outros_Diversos myUscDiversos = new uscNota_Fiscal_Propria_Outros_Diversos();
      private uscNota_Fiscal_Propria_Outros_Romaneios myUscRomaneios = new uscNota_Fiscal_Propria_Outros_Romaneios();

      /// <summary>
      /// Blocks must be added after InitializeComponent, since the panels don't exist before it.
      /// </summary>
      public uscNota_Fiscal_Propria_Outros()
      {
         InitializeComponent();
         Inicializar_Componentes();
      }

      private void Inicializar_Componentes()
      {
         Adicionar_Bloco(panelControl_Origem, myUscOrigem);
         Adicionar_Bloco(panelControl_Diversos, myUscDiversos);
         Adicionar_Bloco(panelControl_Romaneios, myUscRomaneios);
      } //Fim Inicializar_Componentes()

      /// <summary>
      /// Fill docking makes each block take the panel's size, which the layout items fix (origin
      /// 300x200, miscellaneous 98 high).
      /// </summary>
      private void Adicionar_Bloco(Control objPainel, Control objBloco)
      {
         objBloco.Dock = DockStyle.Fill;
         objPainel.Controls.Add(objBloco);
      } //Fim Adicionar_Bloco()

      /// <summary>
      /// Only the invoice header's Nota_Fiscal is passed on; each block reads from that same
      /// object, so a null Cabecalho or Nota_Fiscal throws here before any block loads.
      /// </summary>
      public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
      {
         BriveVan.Objetos.clsNota_Fiscal_Propria objNota = objNota_Fiscal.Cabecalho.Nota_Fiscal;
         myUscOrigem.Carregar(objNota);
         myUscDiversos.Carregar(objNota);
         myUscRomaneios.Carregar(objNota);
      } //Fim Carregar()
   } //Fim uscNota_Fiscal_Propria_Outros
}
