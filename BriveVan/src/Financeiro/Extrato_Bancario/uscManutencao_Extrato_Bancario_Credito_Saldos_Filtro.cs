/*
 * Filter panel for credit accounts: a radio group picks clients, suppliers or both, and a check
 * box limits the list to accounts with a balance. Typed properties map the radio group's string
 * values to eTipo and back. User edits raise CALTARIX_Filtro_Alterado, and the filter container's
 * refresh and clear requests are passed on.
 */
using BriveVan.Componentes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Extrato_Bancario {
  public partial class uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro : XtraUserControl {

    public enum eTipo {
      Todos = 0,
      Cliente,
      Fornecedor
    }

    #region Eventos

    public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
    public event EventHandler<EventArgs> CALTARIX_Filtro_Alterado;

    #endregion

    #region Variáveis

    /// <summary>
    /// True only while Limpar_Filtros writes the fields, so that reset raises no
    /// CALTARIX_Filtro_Alterado.
    /// </summary>
    bool myAjustando_Campos = false;

    #endregion

    #region Propriedades

    public eTipo Tipo {
      get {
        if (radioGroup_Tipo.EditValue == null) return eTipo.Todos;
        else if (radioGroup_Tipo.EditValue.ToString() == "CLIENTE") return eTipo.Cliente;
        else if (radioGroup_Tipo.EditValue.ToString() == "FORNECEDOR") return eTipo.Fornecedor;
        else return eTipo.Todos;
      }
      set {
        if (value == eTipo.Cliente) radioGroup_Tipo.EditValue = "CLIENTE";
        else if (value == eTipo.Fornecedor) radioGroup_Tipo.EditValue = "FORNECEDOR";
        else radioGroup_Tipo.EditValue = "TODOS";
      }
    }

    public bool Somente_Com_Saldo {
      get { return checkEdit_Somente_Com_Saldo.Checked; }
      set { checkEdit_Somente_Com_Saldo.Checked = value; }
    }

    #endregion

    #region Funções e Procedimentos Privados

    private void Avisar_Filtro_Alterado() {
      if (myAjustando_Campos) return;
      CALTARIX_Filtro_Alterado?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    #region Construtores e Destrutores

    public uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro() {
      InitializeComponent();

      Dock = DockStyle.Fill;

      // repassa eventos do container de filtros
      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);
      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

      radioGroup_Tipo.EditValueChanged += (s, e) => Avisar_Filtro_Alterado();
      checkEdit_Somente_Com_Saldo.CheckedChanged += (s, e) => Avisar_Filtro_Alterado();
    }

    #endregion

    #region Destrutor

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Procedimentos Públicos

    public void Limpar_Filtros() {
      try {
        // The finally block clears the flag even if a setter throws. Without it, every later
        // change would go unreported.
        myAjustando_Campos = true;
        Tipo = eTipo.Todos;
        Somente_Com_Saldo = true;
      } finally {
        myAjustando_Campos = false;
      }
    }

    #endregion
  }
}
