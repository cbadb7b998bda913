/*
 * Scrolls a text across a 60-digit display. The setter pads the message with 60 spaces on each
 * side, and each timer tick shows the next 60-character window, so the text enters from the right
 * and leaves on the left. Atualizar_Mensagem reads the text and the tick interval from parameters.
 */
using System;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Producao.Painel_OS_Interna {
  public partial class uscPainel_Mensagem : System.Windows.Forms.UserControl {
    public uscPainel_Mensagem(string sMensagem) {
      InitializeComponent();

      timer_Mensagem.Tick += new EventHandler(Timer_Mensagem_Tick);
      Inicializar_Componentes();
      this.Mensagem = sMensagem;
    }

    public string Mensagem {
      set {
        timer_Mensagem.Enabled = false;
        digitalGauge8.Text = string.Empty;
        myMensagem = value.Trim();
        // A blank message leaves the timer stopped and the display empty.
        if (string.IsNullOrWhiteSpace(myMensagem))
          return;

        var strFolga = new string(' ', cntNumero_Caracteres);
        myMensagem_Completa = strFolga + myMensagem + strFolga;
        digitalGauge8.DigitCount = cntNumero_Caracteres;
        myPosicao_Inicial = 0;
        timer_Mensagem.Enabled = true;
      }
    }

    private void Inicializar_Componentes() {
      this.Dock = System.Windows.Forms.DockStyle.Fill;
    }

    private void Timer_Mensagem_Tick(object sender, EventArgs e) {
      var msgMensagem = myMensagem_Completa.Substring(myPosicao_Inicial, cntNumero_Caracteres);
      // For "ABC" the padded text is 123 characters, so windows start at 0 through 63; after
      // showing 63 the position returns to 0, giving 64 frames per cycle.
      if (myPosicao_Inicial + cntNumero_Caracteres == myMensagem_Completa.Length)
        myPosicao_Inicial = 0;
      else
        myPosicao_Inicial++;
      digitalGauge8.Text = msgMensagem;
    }

    public void Atualizar_Mensagem(ConexaoSqlClient objConexao) {
      int intTempo;
      try {
        intTempo = Convert.ToInt32(clsParametro.Pegar(objConexao,
              "ERP_PAINEL_OSIN_MSG_TEMPO", "").Valor);
      }
      catch {
        // Default interval, in milliseconds, when reading or converting the parameter throws.
        intTempo = 70;
      }

      timer_Mensagem.Enabled = false;
      timer_Mensagem.Interval = intTempo;
      var msgText = Pegar_Mensagem(objConexao);
      Mensagem = msgText;
    }

    public string Pegar_Mensagem(ConexaoSqlClient objConexao) {
      return clsParametro.Pegar(objConexao, "ERP_PAINEL_OSIN_MSG", "").Valor;
    }

    private const int cntNumero_Caracteres = 60;
    private int myPosicao_Inicial = 0;
    private string myMensagem_Completa = string.Empty;
    private string myMensagem = string.Empty;
  }
}
