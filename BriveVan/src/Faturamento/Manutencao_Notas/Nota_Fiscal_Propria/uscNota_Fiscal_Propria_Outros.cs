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

         // Each block saves its own actions; the form reloads the invoice after any of them.
         myUscOrigem.Nota_Alterada += (s, e) => Nota_Alterada?.Invoke(this, System.EventArgs.Empty);
         myUscDiversos.Nota_Alterada += (s, e) => Nota_Alterada?.Invoke(this, System.EventArgs.Empty);
         myUscRomaneios.Nota_Alterada += (s, e) => Nota_Alterada?.Invoke(this, System.EventArgs.Empty);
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
      /// Raised when a block saved a change of its own, so the form reloads the invoice.
      /// </summary>
      public event System.EventHandler Nota_Alterada;

      public void Bloquear(bool bBloquear)
      {
         myUscDiversos.Bloquear(bBloquear);
      } //Fim Bloquear()

      public void Atualizar_Objeto(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
      {
         myUscDiversos.Atualizar_Objeto(objNota_Fiscal_Propria);
      } //Fim Atualizar_Objeto()

      /// <summary>
      /// Every block gets the same invoice, so a null Cabecalho or Nota_Fiscal throws in the
      /// first block before the others load.
      /// </summary>
      public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
      {
         myUscOrigem.Carregar(objNota_Fiscal);
         myUscDiversos.Carregar(objNota_Fiscal);
         myUscRomaneios.Carregar(objNota_Fiscal);
      } //Fim Carregar()
   } //Fim uscNota_Fiscal_Propria_Outros
}
