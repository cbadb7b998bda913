/*
 * Shows the titles from a bank collection return in a read-only grid, tints each row by the
 * title's situation, and opens the matching receivable in a modal form. Exibir binds the data and
 * can be called repeatedly, while Inicializar_Componentes wires the grid look, the preview line,
 * row colouring and the double-click and ribbon-button handlers. Call Inicializar_Componentes
 * once, because each call subscribes every handler again. Both the double-click and the button
 * lead to Detalhar_Titulo.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BriveVan.Financeiro.CNAB
  {
  public partial class uscRetorno_Cobranca_Titulos :DevExpress.XtraEditors.XtraUserControl
    {

    public uscRetorno_Cobranca_Titulos()
      {
      InitializeComponent();
      }


    public void Exibir(Negocios.Financeiro.CNAB.Retorno.Retorno_Cobranca objRetorno, bool bOcultar_Rotina)
      {

      // A null return gives an empty list, so the grid is cleared rather than failing. Without
      // filtering, the grid binds the return's own Titulos list.
      List<Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno> lista = objRetorno == null ? new List<Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno>() : objRetorno.Titulos;
      if (bOcultar_Rotina)
        lista = lista.Where(t => !t.Rotina).ToList();

      // Clearing the source first makes the grid rebind even when the same list instance is passed
      // again.
      gridControl_Titulos.DataSource = null;
      gridControl_Titulos.DataSource = lista;
      gridView_Titulos.RefreshData();
      }


    public void Inicializar_Componentes()
      {
      Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Titulos, new Componentes.Extensoes.ExtGridView.GridView_Atributos
        {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
        });

      ribbonControl_Titulos.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
      ribbonControl_Titulos.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

      // Each row can show its GridCol_Aviso text on a preview line beneath it.
      gridView_Titulos.PreviewFieldName = "GridCol_Aviso";
      gridView_Titulos.OptionsView.ShowPreview = true;
      gridView_Titulos.OptionsView.AutoCalcPreviewLineCount = true;
      gridView_Titulos.MeasurePreviewHeight += (s, e) =>
        {
        // A blank warning text shrinks the preview to one pixel, so rows without a warning show no
        // empty gap.
        if (string.IsNullOrWhiteSpace(gridView_Titulos.GetRowPreviewDisplayText(e.RowHandle)))
          e.RowHeight = 1;
        };

      gridView_Titulos.RowStyle += (s, e) =>
        {
        // Negative handles are not data rows and have no Titulo_Retorno, so they keep the default
        // style.
        Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno registro = e.RowHandle < 0 ? null : gridView_Titulos.GetRow(e.RowHandle) as Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno;
        if (registro == null)
          return;

        Color cor;

        // A cor destaca o fundo da linha inteira — semáforo bom/ruim/atenção.
        switch (registro.Situacao)
          {
          // Liquidado
          case Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno.eSituacao.Liquidado:
            // A settled title is green unless it is flagged Atencao, in which case it turns
            // Warning.
            cor = registro.Atencao ? DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning : DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            break;
          // Parcial / Ja_Quitado / Divergente / Ocorrencia_Desconhecida
          case Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno.eSituacao.Parcial:
          case Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno.eSituacao.Ja_Quitado:
          case Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno.eSituacao.Divergente:
          case Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno.eSituacao.Ocorrencia_Desconhecida:
            // Partial, already settled, divergent and unknown outcomes are routine. They are left
            // uncoloured unless flagged Atencao, then they turn Warning.
            if (!registro.Atencao)
              return;
            cor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
            break;

          // Rejeitada / Nao_Achado
          case Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno.eSituacao.Rejeitada:
          // A rejected or unmatched line is always Danger, whatever Atencao holds.
          case Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno.eSituacao.Nao_Achado:
            cor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            break;

          // Any other situation follows the same rule as the routine cases.
          default:
            if (!registro.Atencao)
              return;
            cor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
            break;
          }

        // An alpha of 70 out of 255 (about 27% opacity) tints the skin colour, so the cell text
        // stays readable.
        e.Appearance.BackColor = Color.FromArgb(70, cor);
        e.HighPriority = true;   // prevalece sobre os demais estilos
        };

      // Duplo clique na célula abre o título no sistema
      gridView_Titulos.DoubleClick += (s, e) =>
        {
        DevExpress.XtraGrid.Views.Grid.GridView view = s as DevExpress.XtraGrid.Views.Grid.GridView;
        // DoubleClick carries no coordinates, so the mouse position is mapped into the grid.
        // Clicks on headers, empty space or non-data rows open nothing.
        GridHitInfo info = view.CalcHitInfo(gridControl_Titulos.PointToClient(Control.MousePosition));
        if (info.InRow && info.RowHandle >= 0)
          Detalhar_Titulo();
        };

      barButtonItem_Detalhar.ItemClick += (s, e) => Detalhar_Titulo();
      }


    // Abre o título a receber correspondente à linha do retorno.
    private void Detalhar_Titulo()
      {
      Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno registro = gridView_Titulos.FocusedRowHandle < 0 ? null : gridView_Titulos.GetFocusedRow() as Negocios.Financeiro.CNAB.Retorno.Titulo_Retorno;
      if (registro == null)
        {
        Util.Mensagem.Exibir_Informacao("Escolha uma linha na lista.");
        return;
        }
      // A return line with no Titulo_Pkey has no receivable to open.
      if (string.IsNullOrWhiteSpace(registro.Titulo_Pkey))
        {
        Util.Mensagem.Exibir_Informacao("Esta linha não tem título no sistema.");
        return;
        }

      // The busy state covers only the loading step. It is ended before ShowDialog, so it is not
      // active while the modal form is open.
      Util.Trabalho.Iniciar(true);
      BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber.frmTitulo_Receber frm = new Manutencao_Titulos.Titulo_Receber.frmTitulo_Receber(false);
      // The receivable is loaded from a key-only object with no session.
      frm.Carregar(new Objetos.clsTitulo_Receber((Objetos.clsSessao) null) { Pkey = registro.Titulo_Pkey });
      Util.Trabalho.Descansar();
      frm.ShowDialog(FindForm());
      }
    }
  }
