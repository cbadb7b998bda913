/*
 * Dialog that moves the whole balance of one credit voucher to another client. The constructor
 * keeps the voucher ID, number and balance and binds the OK button to Transferir. Transferir
 * requires a destination client and a reason, asks for confirmation, then calls the business
 * Vale_Credito.Transferir on a new connection. On success the result and the destination name are
 * exposed and DialogResult becomes OK. On any error the error is shown and the dialog keeps its
 * state.
 */
using System;
using System.Windows.Forms;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Vale_Credito {
  public partial class frmVale_Credito_Transferir : DevExpress.XtraEditors.XtraForm {

    private readonly int myVale_ID;
    private readonly string myNumero;
    private readonly decimal mySaldo;

    /// <summary>
    /// Stays null until a transfer succeeds, so read it only after DialogResult is OK.
    /// </summary>
    public BriveVan.Negocios.Financeiro.Vale_Credito.Resultado_Emissao Resultado { get; private set; }
    public string Cliente_Destino_Nome { get; private set; } = string.Empty;

    public frmVale_Credito_Transferir(int iVale_ID, string sNumero, string sCliente_Nome, decimal dSaldo) {
      InitializeComponent();

      myVale_ID = iVale_ID;
      myNumero = sNumero;
      mySaldo = dSaldo;

      labelControl_Vale.Text = $"Vale {sNumero} de {sCliente_Nome}, saldo de {dSaldo:C2}. O saldo inteiro passa para o cliente escolhido abaixo, num vale novo.";
      labelControl_Vale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      labelControl_Vale.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao);

      this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Transferir);

      this.Shown += (s, e) => caltarixFiltro_Cliente_Destino.Focus();
    }

    private void Transferir() {
      clsCliente myDestino = caltarixFiltro_Cliente_Destino.CALTARIX_Cliente;
      if (myDestino is null) {
        Util.Mensagem.Exibir_Aviso("Escolha o cliente que recebe o crédito.");
        caltarixFiltro_Cliente_Destino.Focus();
        return;
      }

      // Trim makes a reason of only spaces count as empty.
      string myMotivo = (memoEdit_Motivo.Text ?? string.Empty).Trim();
      if (myMotivo == string.Empty) {
        Util.Mensagem.Exibir_Aviso("Escreva o motivo da transferência.");
        memoEdit_Motivo.Focus();
        return;
      }

      // Answering No returns before any connection is opened.
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Transferir o saldo de {mySaldo:C2} do vale {myNumero} para {myDestino.Fantasia}? O vale {myNumero} deixa de valer.") == DialogResult.No)
        return;

      CALTARIX.ConexaoSqlClient myConexao = null;
      Exception myException = null;
      BriveVan.Negocios.Financeiro.Vale_Credito.Resultado_Emissao myResultado = null;
      try {
        Util.Trabalho.Iniciar(true);
        myConexao = new(Util.Logon.String_Conexao);

        // The business call reports failure through its returned exception, while the catch covers
        // exceptions thrown here, such as from the connection constructor; both reach the same
        // error handling.
        myException = new BriveVan.Negocios.Financeiro.Vale_Credito(Util.Sessao.Sessao_Atual, myConexao).Transferir(myVale_ID, myDestino.ID, myMotivo, this.Name, out myResultado);
      } catch (Exception ex) {
        myException = ex;
      } finally {
        // Descansar runs in finally, so the busy state started by Iniciar ends even when an
        // exception is thrown.
        Util.Trabalho.Descansar();
        if ((myConexao is not null) && (myConexao.Estado_Conexao == System.Data.ConnectionState.Open))
          myConexao.Fechar();
      }
      if (myException is not null) {
        Util.Erros.Processar_Erro(myException);
        return;
      }

      // Both properties are set before DialogResult, so they are ready when the caller reads them.
      Resultado = myResultado;
      Cliente_Destino_Nome = myDestino.Fantasia;
      DialogResult = DialogResult.OK;
    }
  }
}
