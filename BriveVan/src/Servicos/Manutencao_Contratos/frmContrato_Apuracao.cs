using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;

namespace BriveVan.Servicos.Manutencao_Contratos
{
  /// <summary>
  /// Formulário da funcionalidade de Apuração.
  ///
  /// Funciona como contêiner das apurações via menu lateral; a vigência e o Grupo de Consumo ficam na barra de contexto e, a cada troca de vigência
  /// ou grupo, a tela ativa é recarregada com o contexto atual, de modo que cada apuração manipule o grupo selecionado.
  /// Mais apurações são adicionadas apenas plugando novos itens no menu de navegação.
  /// </summary>
  public class frmContrato_Apuracao : RibbonForm
  {
    #region Atributos

    // Contexto
    private Contrato myContrato;

    // Apurações
    private uscContrato_Apuracao_Fornecimento_Rol myFornecimento_Rol = new uscContrato_Apuracao_Fornecimento_Rol();

    // Ribbon
    private RibbonControl ribbon;
    private RibbonPage ribbonPage_Principal;

    // Barra de contexto
    private PanelControl panelControl_Contexto;
    private DevExpress.XtraEditors.LabelControl labelControl_Vigencia;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Vigencia;
    private DevExpress.XtraEditors.LabelControl labelControl_Grupo;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Grupo;

    // Navegacao
    private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Construtores
    /// <summary>
    /// Settlement window: vigência and consumption group sit in the context bar, and the active
    /// settlement reloads whenever either changes.
    /// </summary>
    public frmContrato_Apuracao()
    {
      InitializeComponent();

      // Runs before the combo handlers are attached, so building the menu loads nothing until
      // Carregar supplies a contract.
      this.Inicializar_Componentes();

      // A vigência change only refills the groups; the reload comes from the group reset to index
      // 0 inside Carregar_Grupos.
      this.comboBoxEdit_Vigencia.SelectedIndexChanged += (s, e) => { this.Carregar_Grupos(); };
      // Any group change, including that reset, reloads the settlement shown in the side menu.
      this.comboBoxEdit_Grupo.SelectedIndexChanged += (s, e) => { this.Aplicar_Contexto(this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado); };
    }
    #endregion

    #region SubRotinas
    /// <summary>
    /// Monta o menu de navegação das apurações e cria o botão Fechar no Ribbon.
    /// Cada apuração disponível deve ser adicionada nesse mesmo ponto.
    /// </summary>
    private void Inicializar_Componentes()
    {
      // Alreraiza a barra de contexto e, depois do carregamento inicial, manda a apuração ativa carregar com o contexto atual.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) => { this.Alreraizar_Barra_Contexto(e.Controle); };
      // Context is applied only after the selected control has rendered, while the group selector
      // is synced on plain selection.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += (s, e) => { this.Aplicar_Contexto(e.Controle); };

      this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Apurações");
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Fornecimento do Rol", this.myFornecimento_Rol);
      this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

      this.Criar_Ribbon();
    }

    /// <summary>
    /// Carrega o contrato e as vigências, e dispara a apuração padrão.
    /// </summary>
    /// <param name="contrato">Contrato em edição na manutenção de contratos.</param>
    /// <param name="vigencia">Vigência selecionada inicialmente na manutenção de contratos.</param>
    public void Carregar(Contrato contrato, Contrato_Vigencia vigencia)
    {
      // Contexto
      this.myContrato = contrato;
      // Requires a non-null contract with a header; the vigência passed in must also be non-null
      // and belong to that contract's list.
      this.Text = "Apuração do Contrato " + this.myContrato.Cabecalho.Contrato.Numero;

      // Vigências
      this.comboBoxEdit_Vigencia.Properties.Items.Clear();
      foreach (Contrato_Vigencia lVigencia in this.myContrato.Vigencias.ItemsVigencias)
        this.comboBoxEdit_Vigencia.CALTARIX_Adicionar_Item(lVigencia.GridCol_ID.ToString(), lVigencia.GridCol_Resumo, lVigencia);

      // Seleciona a vigência e a apuração atual
      this.comboBoxEdit_Vigencia.CALTARIX_Posicionar_Item(vigencia.GridCol_ID.ToString());

      // Selecting the default settlement fires the after-render event, which loads it with the
      // vigência just set.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myFornecimento_Rol);
    }

    /// <summary>
    /// Preenche os grupos da vigência selecionada e dispara a apuração com o contexto atualizado.
    /// </summary>
    private void Carregar_Grupos()
    {
      // Clearing the list may raise SelectedIndexChanged with no group, and Aplicar_Contexto then
      // loads with the group set to null (all groups).
      this.comboBoxEdit_Grupo.Properties.Items.Clear();

      // O item Todos sempre existe.
      this.comboBoxEdit_Grupo.CALTARIX_Adicionar_Item(string.Empty, "<TODOS OS GRUPOS>");

      // With no vigência selected only "all groups" is listed, and Aplicar_Contexto loads nothing.
      Contrato_Vigencia lVigencia = this.Pegar_Vigencia();
      if (lVigencia != null)
      {
        foreach (Contrato_Vigencia_Grupo_Consumo lGrupo in lVigencia.Grupos_Consumo)
          this.comboBoxEdit_Grupo.CALTARIX_Adicionar_Item(lGrupo.GridCol_ID.ToString(), lGrupo.GridCol_Nome, lGrupo);
      }

      // Padrão: Todos.
      this.comboBoxEdit_Grupo.SelectedIndex = 0;
    }

    private Contrato_Vigencia Pegar_Vigencia()
    {
      // Returns null when nothing is selected or the item's object is not a Contrato_Vigencia.
      return this.comboBoxEdit_Vigencia.CALTARIX_Pegar_Item()?.Objeto as Contrato_Vigencia;
    }

    private Contrato_Vigencia_Grupo_Consumo Pegar_Grupo()
    {
      // The "all groups" item has no object, so it yields null, which means the whole vigência.
      return this.comboBoxEdit_Grupo.CALTARIX_Pegar_Item()?.Objeto as Contrato_Vigencia_Grupo_Consumo;
    }

    /// <summary>
    /// Habilita o seletor de grupo apenas quando a apuração exibida opera por grupo, evitando sugerir seleção em apurações que abrangem a vigência inteira.
    /// </summary>
    /// <param name="objControle">Apuração exibida no menu lateral.</param>
    private void Alreraizar_Barra_Contexto(Control objControle)
    {
      IContrato_Apuracao lApuracao = objControle as IContrato_Apuracao;
      // Disabled for any control that does not implement IContrato_Apuracao, as well as for
      // settlements that do not use groups.
      this.comboBoxEdit_Grupo.Enabled = lApuracao != null && lApuracao.CALTARIX_Usa_Grupo;
    }

    /// <summary>
    /// Repassa vigência e, quando aplicável, o grupo selecionado para a apuração ativa, para que ela seja carregada conforme o contexto.
    /// </summary>
    /// <param name="objControle">Apuração atualmente exibida no menu lateral.</param>
    private void Aplicar_Contexto(Control objControle)
    {
      IContrato_Apuracao lApuracao = objControle as IContrato_Apuracao;
      Contrato_Vigencia lVigencia = this.Pegar_Vigencia();
      // Skips loading while the control is not a settlement or no vigência is selected yet, as
      // happens during construction.
      if (lApuracao == null || lVigencia == null)
        return;

      this.CALTARIX_Trabalho_Iniciar();

      try
      {
        // Settlements that do not use groups always receive null, even if a group was picked
        // before switching screens.
        lApuracao.CALTARIX_Carregar(lVigencia, lApuracao.CALTARIX_Usa_Grupo ? this.Pegar_Grupo() : null);
      }
      catch (Exception e)
      {
        // The busy state is ended before the error is shown, so the error does not appear while
        // the window is still marked busy.
        this.CALTARIX_Trabalho_Descansar();
        Util.Erros.Processar_Erro(e);
        return;
      }

      this.CALTARIX_Trabalho_Descansar();
    }

    /// <summary>
    /// Cria o grupo com o botão Fechar na aba principal do Ribbon.
    /// </summary>
    private void Criar_Ribbon()
    {
      RibbonPageGroup lRibbonPageGroup_Fechar = this.ribbonPage_Principal.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
      BarButtonItem lBarButtonItem_Fechar = lRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
      lBarButtonItem_Fechar.ItemClick += (e, s) => { this.Close(); };
    }
    #endregion

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.panelControl_Contexto = new DevExpress.XtraEditors.PanelControl();
      this.comboBoxEdit_Grupo = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl_Grupo = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEdit_Vigencia = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl_Vigencia = new DevExpress.XtraEditors.LabelControl();
      this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Contexto)).BeginInit();
      this.panelControl_Contexto.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Vigencia.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbon
      // 
      this.ribbon.ExpandCollapseItem.Id = 0;
      this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
      this.ribbon.Location = new System.Drawing.Point(0, 0);
      this.ribbon.MaxItemId = 2;
      this.ribbon.Name = "ribbon";
      this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
      this.ribbon.Size = new System.Drawing.Size(1000, 158);
      // 
      // ribbonPage_Principal
      // 
      this.ribbonPage_Principal.Name = "ribbonPage_Principal";
      this.ribbonPage_Principal.Text = "Principal";
      // 
      // panelControl_Contexto
      // 
      this.panelControl_Contexto.Controls.Add(this.comboBoxEdit_Grupo);
      this.panelControl_Contexto.Controls.Add(this.labelControl_Grupo);
      this.panelControl_Contexto.Controls.Add(this.comboBoxEdit_Vigencia);
      this.panelControl_Contexto.Controls.Add(this.labelControl_Vigencia);
      this.panelControl_Contexto.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Contexto.Location = new System.Drawing.Point(0, 158);
      this.panelControl_Contexto.Name = "panelControl_Contexto";
      this.panelControl_Contexto.Size = new System.Drawing.Size(1000, 34);
      this.panelControl_Contexto.TabIndex = 2;
      // 
      // comboBoxEdit_Grupo
      // 
      this.comboBoxEdit_Grupo.Location = new System.Drawing.Point(446, 7);
      this.comboBoxEdit_Grupo.Name = "comboBoxEdit_Grupo";
      this.comboBoxEdit_Grupo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.comboBoxEdit_Grupo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Grupo.Size = new System.Drawing.Size(250, 20);
      this.comboBoxEdit_Grupo.TabIndex = 3;
      // 
      // labelControl_Grupo
      // 
      this.labelControl_Grupo.Location = new System.Drawing.Point(338, 10);
      this.labelControl_Grupo.Name = "labelControl_Grupo";
      this.labelControl_Grupo.Size = new System.Drawing.Size(100, 13);
      this.labelControl_Grupo.TabIndex = 2;
      this.labelControl_Grupo.Text = "Grupo de Consumo:";
      // 
      // comboBoxEdit_Vigencia
      // 
      this.comboBoxEdit_Vigencia.Location = new System.Drawing.Point(62, 7);
      this.comboBoxEdit_Vigencia.Name = "comboBoxEdit_Vigencia";
      this.comboBoxEdit_Vigencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.comboBoxEdit_Vigencia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Vigencia.Size = new System.Drawing.Size(260, 20);
      this.comboBoxEdit_Vigencia.TabIndex = 1;
      // 
      // labelControl_Vigencia
      // 
      this.labelControl_Vigencia.Location = new System.Drawing.Point(10, 10);
      this.labelControl_Vigencia.Name = "labelControl_Vigencia";
      this.labelControl_Vigencia.Size = new System.Drawing.Size(45, 13);
      this.labelControl_Vigencia.TabIndex = 0;
      this.labelControl_Vigencia.Text = "Vigência:";
      // 
      // caltarixMenu_Navegacao
      // 
      this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 192);
      this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
      this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1000, 458);
      this.caltarixMenu_Navegacao.TabIndex = 3;
      // 
      // frmContrato_Apuracao
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1000, 650);
      this.Controls.Add(this.caltarixMenu_Navegacao);
      this.Controls.Add(this.panelControl_Contexto);
      this.Controls.Add(this.ribbon);
      this.Name = "frmContrato_Apuracao";
      this.Ribbon = this.ribbon;
      this.Text = "Apuração do Contrato";
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Contexto)).EndInit();
      this.panelControl_Contexto.ResumeLayout(false);
      this.panelControl_Contexto.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Grupo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Vigencia.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
