/*
 * Builds a full-screen, top-most dashboard whose four layout cells hold a header, a clock, tiles
 * and a scrolling message, and reloads the tiles and message from the database every two minutes.
 * F2 opens settings with refreshing paused; F12 closes the form.
 */
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Producao.Painel_OS_Interna {
  public partial class frmPainel_OS_Interna :
    DevExpress.XtraEditors.XtraForm {
    public frmPainel_OS_Interna() {
      InitializeComponent();

      this.FormClosed += (s, e) => { Limpar(); };
      this.KeyDown += FrmPainel_OS_Interna_KeyDown;
      timer_Refresh.Tick += (s, e) => { Atualizar_Paineis(); };

      Inicializar_Componentes();
    }

    private void FrmPainel_OS_Interna_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      // KeyPreview is set, so these keys arrive even when a child panel has focus.
      if (e.KeyCode == System.Windows.Forms.Keys.F2)
        Abrir_Configuracoes();
      else if (e.KeyCode == System.Windows.Forms.Keys.F12)
        this.Close();
    }

    private void Abrir_Configuracoes() {
      // Paused so no refresh runs while the modal dialog is open.
      timer_Refresh.Enabled = false;
      var My = new frmPainel_Configuracoes();
      if (My.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        // Once a blank message hides this row, Atualizar_Paineis skips the message until the row
        // is shown again here.
        layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        Atualizar_Paineis();
      }
      My.Dispose();
      My = null;
      timer_Refresh.Enabled = true;
    }

    private void Atualizar_Paineis() {
      // A single connection serves both the tile and the message queries.
      var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
      myPainel_Tiles.Atualizar_Tiles(objConexao);
      if (layoutControlItem_Mensagem.Visible) {
        if (myPainel_Mensagem.Pegar_Mensagem(objConexao).IsNullOrWhiteSpace())
          layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        else {
          myPainel_Mensagem.Atualizar_Mensagem(objConexao);
        }
      }
      objConexao.Fechar();
    }


    private void Inicializar_Componentes() {
      this.TopMost = true;
      Limpar();
      var myPainel_Topo = new uscPainel_Topo();
      var myPainel_Relogio = new uscPainel_Relogio();
      xtraUserControl_Topo.Controls.Add(myPainel_Topo);
      xtraUserControl_Relogio.Controls.Add(myPainel_Relogio);
      xtraUserControl_Conteudo.Controls.Add(myPainel_Tiles);
      xtraUserControl_Mensagem.Controls.Add(myPainel_Mensagem);
      // Loads data once at startup, before the two-minute timer takes over.
      Atualizar_Paineis();
      timer_Refresh.Enabled = true;
    }

    private void Limpar() {
      xtraUserControl_Topo.Controls.Clear();
      xtraUserControl_Relogio.Controls.Clear();
      xtraUserControl_Mensagem.Controls.Clear();
      xtraUserControl_Conteudo.Controls.Clear();
    }

    /// <summary>
    /// Made once with the form and re-added by Inicializar_Componentes; the empty starting message
    /// leaves its scroll timer stopped.
    /// </summary>
    private uscPainel_Mensagem myPainel_Mensagem = new uscPainel_Mensagem(string.Empty);
    private uscPainel_Tiles myPainel_Tiles = new uscPainel_Tiles();
  }
}
