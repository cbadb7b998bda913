/*
 * Records one inventory count entry (date, product, cost, quantity) against an inventory object
 * the caller supplies through the Inventario setter. Event handlers are attached on Load, and then
 * the validator component is bound to the form. Saving first runs the validator and a product
 * check, then optionally asks for confirmation, loads the inventory if needed and registers the
 * count. Afterwards the form either clears the entry fields for another entry or closes.
 */
using DevExpress.XtraEditors;
using System;

namespace BriveVan.Estoque {
  /// <summary>
  /// Formulario de cadastro de contagem de inventario.
  /// </summary>
  public partial class frmInventario_Contagem : XtraForm {
    /// <summary>
    /// Stays null until the caller assigns Inventario, and Save dereferences it, so it must be set
    /// before the form is used.
    /// </summary>
    private BriveVan.Objetos.Inventario.clsInventario myInventario = null;
    public BriveVan.Objetos.Inventario.clsInventario Inventario { set { myInventario = value; } }

    #region Construtor
    public frmInventario_Contagem() {
      InitializeComponent();
    }
    #endregion

    #region Eventos
    private void frmInventario_Contagem_Load(object sender, EventArgs e) {
      simpleButton_Salvar.Click += simpleButton_Salvar_Click;
      simpleButton_Fechar.Click += simpleButton_Fechar_Click;
      evranoCadastro_Validar.ValidandoCampo += evranoCadastro_Validar_ValidandoCampo;
      Inicializar_Componentes();
    }
    #endregion

    #region
    /// <summary>
    /// Handles the validator's per-field event; the quantity field is recognised by comparing
    /// control names.
    /// </summary>
    private void evranoCadastro_Validar_ValidandoCampo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs e) {
      e.Posicao_Icone_Erro = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
     
      if (e.Controle_Validado.Name == evranoTextEditNumero_Quantidade.Name) {
        // Any nonzero quantity, positive or negative, gets this validation type; zero leaves the
        // type unchanged.
        if (evranoTextEditNumero_Quantidade.Valor != 0) {
          //A quantidade pode ser negativa para diminuir a contagem
          e.Tipo_Validacao = CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Permitir_Alterar_Controle_Invalidado;
        }
      }
      
    }
    #endregion

    private void simpleButton_Fechar_Click(object sender, EventArgs e) {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    private void simpleButton_Salvar_Click(object sender, EventArgs e) {
      // The validator runs before the product check, so validation feedback appears before the
      // product warning.
      if (!evranoCadastro_Validar.Executar_Validar_Cadastro() || !Produto_Informado())
        return;

      if (checkEdit_Mensagem.Checked) {
        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma lançamento?") == System.Windows.Forms.DialogResult.No)
          return;
      }
        
      // Loads the inventory only on first use, so later entries in the same session reuse it.
      if (!myInventario.Carregado)
        myInventario.Carregar();

      // Quantity is passed with its sign, so -5 lowers the count by 5.
      myInventario.Registrar_Contagem_Soma(Util.Logon.Usuario_Logado, 
                                           BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem.AutomaticoManual,
                                           uscFiltro_Produto_Persistencia_Simples_Produto_Item.CALTARIX_Produto,
                                           dateEdit_Data.DateTime,
                                           evranoTextEditNumero_Quantidade.Valor,
                                           evranoTextEditNumero_Custo.Valor,
                                           string.Empty,
                                           string.Empty);

      if (checkEdit_Mensagem.Checked) {
        BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, "Lançamento registrado.", 2);
      }

      if (checkEdit_Manter_Tela.Checked) {
        Limpar();
      } else {
        // Closes with the same Cancel result that Fechar uses.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
      }
    }


    private void Inicializar_Componentes() {
      simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
      simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
      pictureBox_Aviso.Image = CALTARIX.Resources.Icones_16.Erro;
      
      // The form must be bound to the validator before validation runs.
      evranoCadastro_Validar.Setar_Form_Controlado(this);
      evranoCadastro_Validar.Executar_Validar_Cadastro(false);
    }

    /// <summary>
    /// Keeps the count date so that several products can be entered for the same day.
    /// </summary>
    private void Limpar() {
      uscFiltro_Produto_Persistencia_Simples_Produto_Item.Limpar();
      evranoTextEditNumero_Custo.Valor = 0;
      evranoTextEditNumero_Quantidade.Valor = 0;

      uscFiltro_Produto_Persistencia_Simples_Produto_Item.Focus();
    }

    private bool Produto_Informado() {
      if (uscFiltro_Produto_Persistencia_Simples_Produto_Item.CALTARIX_Produto == null) {
        Util.Mensagem.Exibir_Aviso("Informe o produto.");
        return false;
      } else
        return true;
    }

  }
}
