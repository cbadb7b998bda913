/*
 * Edits a schema's menu catalogue: the schema combo picks a schema, clsMenus reads its menus into
 * myDados, and Montar_Arvore turns those rows into a tree under a synthetic root node. Focusing a
 * node loads the menu editor, that menu's directives and its history, while the orphan-directive
 * tab is reloaded on its own. Novo, Mover, Salvar, Descartar and Excluir act on what the editor
 * holds, and paths that would abandon unsaved edits go through Confirmar_Saida first. The flags
 * myCarregando and myVoltando_Esquema mute event handlers while the code itself moves focus or
 * sets the combo. After each write, Atualizar rereads the whole schema and refocuses by GUID.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace ValroZa.Menus
{
  public partial class uscMenus : XtraUserControl
  {
    /// <summary>
    /// One data-access object shared by every read, validation and write in this control.
    /// </summary>
    private readonly clsMenus myMenus = new clsMenus();

    /// <summary>
    /// Set on the first Load so that any later Load event does not read the schemas again.
    /// </summary>
    private bool myCarregado;
    /// <summary>
    /// True while the tree is rebuilt or focus is set from code, so the focus handlers neither load
    /// the editor nor ask about pending edits.
    /// </summary>
    private bool myCarregando;
    /// <summary>
    /// True while code sets the schema combo, so Trocar_Esquema ignores that change instead of
    /// treating it as a choice by the user.
    /// </summary>
    private bool myVoltando_Esquema;

    /// <summary>
    /// Schema rows from Listar_Esquemas; this control reads their atmes_id, Descricao and Web
    /// columns.
    /// </summary>
    private DataTable myEsquemas;
    /// <summary>
    /// Menu rows of the current schema as last read; Ler_Focado, classification suggestions and the
    /// move summary all work from this snapshot, not from the editor.
    /// </summary>
    private DataTable myDados;
    /// <summary>
    /// Null until a schema is selected; Novo, Atualizar and the ribbon check HasValue.
    /// </summary>
    private Guid? myEsquema;
    /// <summary>
    /// True while the editor holds a menu made by Novo that is not yet saved; it makes Salvar
    /// insert instead of alter, makes Excluir just discard, and makes Mover read the classification
    /// from the editor.
    /// </summary>
    private bool myNovo;

    // A raiz da árvore não é esquema, só o ponto de encaixe do primeiro nível.
    private const string cntRaiz = "RAIZ";

    /// <summary>
    /// Descricao of the current schema row, or an empty string when the schema list is not loaded
    /// or no row matches; used as the root caption and in messages.
    /// </summary>
    private string Nome_Esquema
    {
      get
      {
        DataRow objLinha = Linha_Esquema();
        if (objLinha != null) return objLinha["Descricao"].ToString();
        return string.Empty;
      }
    }

    /// <summary>
    /// True only when a matching row exists and its Web column converts to true; it sets the
    /// default type of a new menu.
    /// </summary>
    private bool Esquema_Web
    {
      get
      {
        DataRow objLinha = Linha_Esquema();
        return objLinha != null && Convert.ToBoolean(objLinha["Web"]);
      }
    }

    /// <summary>
    /// Only wires events here; schemas and menus are read on the first Load.
    /// </summary>
    public uscMenus()
    {
      InitializeComponent();

      Load += (s, e) =>
      {
        if (myCarregado) return;
        myCarregado = true;
        Carregar_Esquemas();
      };

      barEditItem_Esquema.EditValueChanged += (s, e) => Trocar_Esquema();

      treeList_Menus.FocusedNodeChanged += (s, e) =>
      {
        // Code-driven focus changes are skipped because the callers load the editor themselves
        // afterwards.
        if (myCarregando) return;
        Carregar_Focado();
      };

      // Tem alteração por gravar: não sai da árvore em silêncio (pergunta lá em cima).
      treeList_Menus.BeforeFocusNode += (s, e) =>
      {
        // With unsaved edits the focus change is refused and the question is posted to run after
        // this event; whatever the answer, focus stays on the old node (or moves to the saved
        // menu), so the user clicks the new node again.
        if (myCarregando || !uscMenus_Menu1.Alterado) return;
        e.CanFocus = false;
        BeginInvoke(new Action(() => Confirmar_Saida()));
      };

      // Editor changes flip Alterado, which enables or disables Salvar and Descartar.
      uscMenus_Menu1.CALTARIX_Alterado += (s, e) => Gerenciar_Ribbon();

      // Esta aba lista as diretivas que nenhum menu usa.
      uscMenus_Diretivas_Sem_Menu.Sem_Menu = true;

      // Uma diretiva importada pelo Json para o menu aberto aparece na hora.
      uscMenus_Diretivas1.CALTARIX_Alterado += (s, e) => Recarregar_Diretivas();

      // Onde a diretiva achou menu é onde ela passa a aparecer: a aba de órfãs se atualiza sozinha.
      uscMenus_Diretivas_Sem_Menu.CALTARIX_Alterado += (s, e) => Recarregar_Diretivas();

      barButtonItem_Novo.ItemClick += (s, e) => Novo();
      barButtonItem_Mover.ItemClick += (s, e) => Mover();
      barButtonItem_Excluir.ItemClick += (s, e) => Excluir();
      barButtonItem_Salvar.ItemClick += (s, e) => Salvar();
      barButtonItem_Descartar.ItemClick += (s, e) => Descartar();
      barButtonItem_Expandir.ItemClick += (s, e) => treeList_Menus.ExpandAll();
      // A Cancel in Confirmar_Saida leaves everything untouched; otherwise the schema is reread
      // keeping the focused menu, then the orphan tab is refreshed.
      barButtonItem_Atualizar.ItemClick += (s, e) =>
      {
        if (!Confirmar_Saida()) return;
        Atualizar(Menu_Focado());
        uscMenus_Diretivas_Sem_Menu.Carregar(null, string.Empty, true);
      };

      // Sets the initial state before any schema exists, so Novo starts disabled.
      Gerenciar_Ribbon();
    }

    #region Esquemas e árvore

    /// <summary>
    /// Fills the combo with one item per schema row (text Descricao, value atmes_id as Guid),
    /// selects the first row and loads its menus. On a read failure it shows the error and returns
    /// with the combo untouched; with zero rows the combo is empty and myEsquema stays null.
    /// </summary>
    private void Carregar_Esquemas()
    {
      try
      {
        myEsquemas = myMenus.Listar_Esquemas();
      }
      catch (Exception erro)
      {
        Util.Mensagem.Exibir_Erro("Não foi possível ler os esquemas de menu do pool da CALTARIX Sistemas. " + erro.Message, this);
        return;
      }

      repositoryItemImageComboBox_Esquema.Items.Clear();
      foreach (DataRow objLinha in myEsquemas.Rows)
      {
        repositoryItemImageComboBox_Esquema.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(objLinha["Descricao"].ToString(), Guid.Parse(objLinha["atmes_id"].ToString()), -1));
      }

      if (myEsquemas.Rows.Count == 0) return;

      // Setting EditValue raises EditValueChanged; the flag makes Trocar_Esquema return, so
      // Atualizar runs once, below, and not from the handler too.
      myVoltando_Esquema = true;
      try
      {
        myEsquema = Guid.Parse(myEsquemas.Rows[0]["atmes_id"].ToString());
        barEditItem_Esquema.EditValue = myEsquema.Value;
      }
      finally
      {
        myVoltando_Esquema = false;
      }

      Atualizar(null);
      uscMenus_Diretivas_Sem_Menu.Carregar(null, string.Empty, true);
    }

    /// <summary>
    /// Handles a schema chosen by the user; picking the current one again does nothing. If
    /// Confirmar_Saida returns false (Cancel or a failed save) the combo is set back to the
    /// previous schema under the flag and the tree is left as it was.
    /// </summary>
    private void Trocar_Esquema()
    {
      if (myVoltando_Esquema || barEditItem_Esquema.EditValue == null) return;

      Guid gEscolhido = (Guid)barEditItem_Esquema.EditValue;
      if (myEsquema.HasValue && gEscolhido == myEsquema.Value) return;

      if (!Confirmar_Saida())
      {
        myVoltando_Esquema = true;
        try
        {
          barEditItem_Esquema.EditValue = myEsquema.Value;
        }
        finally
        {
          myVoltando_Esquema = false;
        }
        return;
      }

      // Null focus lands on the root of the new schema's tree.
      myEsquema = gEscolhido;
      Atualizar(null);
    }

    /// <summary>
    /// Linear search that parses atmes_id on each row; null when the list was never loaded or no
    /// schema is selected.
    /// </summary>
    private DataRow Linha_Esquema()
    {
      if (myEsquemas == null || !myEsquema.HasValue) return null;
      return myEsquemas.AsEnumerable().FirstOrDefault(r => Guid.Parse(r["atmes_id"].ToString()) == myEsquema.Value);
    }

    /// <summary>
    /// Rereads the menus, rebuilds the tree, focuses gFoco (or the root when null or not found) and
    /// loads the editor for it. myNovo is cleared because an unsaved new menu has no node in the
    /// rebuilt tree. The start call is always matched by the call in finally.
    /// </summary>
    private void Atualizar(Guid? gFoco)
    {
      if (!myEsquema.HasValue) return;

      this.CALTARIX_Trabalho_Iniciar();
      try
      {
        myDados = myMenus.Listar_Menus(myEsquema.Value);
        myNovo = false;
        Montar_Arvore();
        Focar(gFoco);
        Carregar_Focado();
      }
      catch (Exception erro)
      {
        Util.Mensagem.Exibir_Erro("Não foi possível ler os menus do esquema. " + erro.Message, this);
      }
      finally
      {
        this.CALTARIX_Trabalho_Descansar();
      }
    }

    /// <summary>
    /// Row order matters: a row nests under its parent only if the parent's classification appeared
    /// in an earlier row; if the parent row comes later, or is absent, the child is placed directly
    /// under the root.
    /// </summary>
    private void Montar_Arvore()
    {
      myCarregando = true;
      try
      {
        treeList_Menus.Nodes.Clear();
        treeList_Menus.BeginUnboundLoad();

        // The root carries the cntRaiz string in Tag and menu nodes carry their Guid; Menu_Focado
        // and Raiz_Focada tell them apart by that Tag type.
        TreeListNode objRaiz = treeList_Menus.AppendNode(new object[] { Nome_Esquema, string.Empty, string.Empty }, null);
        objRaiz.Tag = cntRaiz;

        // Cada linha pendura no nó da classificação pai, se ele já apareceu; senão, na raiz.
        Dictionary<string, TreeListNode> dicNos = new Dictionary<string, TreeListNode>();

        foreach (DataRow objLinha in myDados.Rows)
        {
          string sClassificacao = objLinha["atmnu_classificacao"].ToString().Trim();

          TreeListNode objPai;
          if (!dicNos.TryGetValue(clsMenus.Classificacao_Pai(sClassificacao), out objPai))
          {
            objPai = objRaiz;
          }

          TreeListNode objNo = treeList_Menus.AppendNode(new object[]
          {
            objLinha["atmnu_pt_BR"].ToString(),
            sClassificacao,
            objLinha["atmnu_pagina"].ToString(),
          }, objPai);
          objNo.Tag = Guid.Parse(objLinha["atmnu_id"].ToString());

          // With duplicate classifications the later row replaces the dictionary entry, so later
          // children attach to the last of them.
          dicNos[sClassificacao] = objNo;
        }

        treeList_Menus.EndUnboundLoad();
        objRaiz.Expanded = true;
      }
      finally
      {
        myCarregando = false;
      }
    }

    /// <summary>
    /// Focuses the node for gMenu, else Nodes[0], which after Montar_Arvore is the root. Ancestors
    /// are expanded so the node is visible. Runs under myCarregando, so the caller must call
    /// Carregar_Focado itself.
    /// </summary>
    private void Focar(Guid? gMenu)
    {
      myCarregando = true;
      try
      {
        TreeListNode objNo = gMenu.HasValue ? Achar_No(treeList_Menus.Nodes, gMenu.Value) : null;
        if (objNo == null && treeList_Menus.Nodes.Count > 0) objNo = treeList_Menus.Nodes[0];
        if (objNo == null) return;

        for (TreeListNode objAcima = objNo.ParentNode; objAcima != null; objAcima = objAcima.ParentNode)
        {
          objAcima.Expanded = true;
        }

        treeList_Menus.FocusedNode = objNo;
      }
      finally
      {
        myCarregando = false;
      }
    }

    /// <summary>
    /// Depth-first recursive search returning the first node whose Tag equals the GUID; the root
    /// never matches because its Tag is a string.
    /// </summary>
    private static TreeListNode Achar_No(TreeListNodes objNos, Guid gMenu)
    {
      foreach (TreeListNode objNo in objNos)
      {
        if (objNo.Tag is Guid && (Guid)objNo.Tag == gMenu) return objNo;

        TreeListNode objAchado = Achar_No(objNo.Nodes, gMenu);
        if (objAchado != null) return objAchado;
      }

      return null;
    }

    /// <summary>
    /// Null for the root, for no focus, or for any node whose Tag is not a Guid.
    /// </summary>
    private Guid? Menu_Focado()
    {
      TreeListNode objNo = treeList_Menus.FocusedNode;
      if (objNo == null || !(objNo.Tag is Guid)) return null;
      return (Guid)objNo.Tag;
    }

    private bool Raiz_Focada()
    {
      TreeListNode objNo = treeList_Menus.FocusedNode;
      return objNo != null && cntRaiz.Equals(objNo.Tag);
    }

    /// <summary>
    /// Builds the menu from the stored row in myDados, so it reflects what was last read, ignoring
    /// any edits in the editor.
    /// </summary>
    private clsMenus_Menu Ler_Focado()
    {
      Guid? gMenu = Menu_Focado();
      if (!gMenu.HasValue || myDados == null) return null;

      DataRow objLinha = myDados.AsEnumerable().FirstOrDefault(r => Guid.Parse(r["atmnu_id"].ToString()) == gMenu.Value);
      if (objLinha != null) return clsMenus_Menu.De_Linha(objLinha);

      return null;
    }

    /// <summary>
    /// Loads the editor, directives and history for the focused node, or clears all three for the
    /// root. Clearing myNovo here is what drops an unsaved new menu; Descartar relies on this.
    /// </summary>
    private void Carregar_Focado()
    {
      myNovo = false;

      clsMenus_Menu objMenu = Ler_Focado();
      if (objMenu == null)
      {
        uscMenus_Menu1.Limpar();
        uscMenus_Diretivas1.Carregar(null, string.Empty, false);
        uscMenus_Historico1.Carregar(null);
      }
      else
      {
        uscMenus_Menu1.Carregar(objMenu, Nome_Esquema, false);
        uscMenus_Diretivas1.Carregar(objMenu.ID, objMenu.Nome_PT, true);
        uscMenus_Historico1.Carregar(objMenu.ID);
      }

      Gerenciar_Ribbon();
    }

    /// <summary>
    /// While a new menu is open, its directive and history panels are not reloaded, because
    /// Ler_Focado would return the focused tree node instead of the new menu.
    /// </summary>
    private void Recarregar_Diretivas()
    {
      clsMenus_Menu objMenu = Ler_Focado();
      if (!myNovo && objMenu != null)
      {
        uscMenus_Diretivas1.Carregar(objMenu.ID, objMenu.Nome_PT, true);
        uscMenus_Historico1.Carregar(objMenu.ID);
      }

      uscMenus_Diretivas_Sem_Menu.Carregar(null, string.Empty, true);
    }

    #endregion

    #region Ribbon

    /// <summary>
    /// Mover needs any menu in the editor, new ones included; Excluir stays disabled for new menus;
    /// Salvar and Descartar follow the editor's Alterado flag.
    /// </summary>
    private void Gerenciar_Ribbon()
    {
      bool bTemEsquema = myEsquema.HasValue;
      barButtonItem_Novo.Enabled = bTemEsquema;
      barButtonItem_Mover.Enabled = uscMenus_Menu1.Menu != null;
      barButtonItem_Excluir.Enabled = uscMenus_Menu1.Menu != null && !myNovo;
      barButtonItem_Salvar.Enabled = uscMenus_Menu1.Alterado;
      barButtonItem_Descartar.Enabled = uscMenus_Menu1.Alterado;
    }

    #endregion

    #region Ações

    private void Novo()
    {
      if (!myEsquema.HasValue || !Confirmar_Saida()) return;

      // Foque um grupo e o menu novo entra abaixo dele; foque a raiz (o esquema) e ele entra no
      // primeiro nível — nos dois casos com a classificação livre.
      string sGrupoEscolhido = string.Empty;
      // With a menu node focused it must be a group, which becomes the parent; with the root
      // focused sGrupoEscolhido stays empty, meaning the first level.
      if (!Raiz_Focada())
      {
        clsMenus_Menu objFoco = Ler_Focado();
        if (objFoco == null || objFoco.Tipo != eMenus_Tipo.Grupo)
        {
          Util.Mensagem.Exibir_Aviso("O menu novo entra abaixo do menu focado, e só grupo tem menus abaixo dele. " +
            (objFoco == null ? "Nenhum menu está focado." : "\"" + objFoco.Nome_PT + "\" abre uma tela.") +
            "\n\nFoque na árvore o grupo que vai ser o pai e clique em Novo Menu de novo. Para criar no primeiro nível, foque a raiz \"" + Nome_Esquema + "\".", this);
          return;
        }

        sGrupoEscolhido = objFoco.Classificacao;
      }

      // The empty result means no free slot under that parent at the width Largura_Bloco derives
      // from the current rows.
      string sClassificacao = clsMenus.Sugerir_Classificacao(myDados, sGrupoEscolhido, clsMenus.Largura_Bloco(myDados));
      if (string.IsNullOrEmpty(sClassificacao))
      {
        Util.Mensagem.Exibir_Aviso("Não há classificação livre abaixo de " + (sGrupoEscolhido.Length == 0 ? "o primeiro nível" : sGrupoEscolhido) + ".", this);
        return;
      }

      clsMenus_Menu objMenu = new clsMenus_Menu();

      try
      {
        // The GUID is taken now so the save confirmation can show it without any edit.
        objMenu.ID = myMenus.Novo_ID();
      }
      catch (Exception erro)
      {
        Exibir_Falha(erro, "gerar o GUID do menu novo");
        return;
      }

      objMenu.Esquema_ID = myEsquema.Value;
      objMenu.Classificacao = sClassificacao;
      objMenu.Tipo = Esquema_Web ? eMenus_Tipo.Rota_Web : eMenus_Tipo.Tela;

      // Nothing is added to myDados or the tree: the new menu lives only in the editor until
      // Salvar, and any Carregar_Focado drops it.
      myNovo = true;
      uscMenus_Menu1.Carregar(objMenu, Nome_Esquema, true);
      uscMenus_Diretivas1.Carregar(null, string.Empty, false);
      uscMenus_Historico1.Carregar(null);
      Gerenciar_Ribbon();
      uscMenus_Menu1.Focar_Nome();
    }

    /// <summary>
    /// Reads the editor contents, unsaved edits included, asks for the target group, puts the next
    /// free classification there and saves at once; Salvar then sees a changed classification and
    /// asks for the typed confirmation.
    /// </summary>
    private void Mover()
    {
      clsMenus_Menu objMenu = uscMenus_Menu1.Ler();
      if (objMenu == null || myDados == null) return;

      string sClassificacaoAtual = myNovo ? objMenu.Classificacao : uscMenus_Menu1.Menu.Classificacao;

      string sGrupo;
      using (frmMenus_Mover objMover = new frmMenus_Mover(myDados, sClassificacaoAtual, objMenu.Nome_PT))
      {
        if (objMover.ShowDialog(FindForm()) != System.Windows.Forms.DialogResult.OK) return;
        sGrupo = objMover.Grupo_Escolhido;
      }

      // The suggestion is computed from myDados, where the menu still sits at its old place.
      string sClassificacao = clsMenus.Sugerir_Classificacao(myDados, sGrupo, clsMenus.Largura_Bloco(myDados));
      if (string.IsNullOrEmpty(sClassificacao))
      {
        Util.Mensagem.Exibir_Aviso("Não há classificação livre em " + (sGrupo.Length == 0 ? "o primeiro nível" : sGrupo) + ".", this);
        return;
      }

      // If the user declines in Salvar, the new classification remains in the editor as an unsaved
      // edit.
      uscMenus_Menu1.Definir_Classificacao(sClassificacao);
      Gerenciar_Ribbon();
      Salvar();
    }

    /// <summary>
    /// Returns true when there is nothing to save or the write succeeded, false on validation
    /// errors, a declined confirmation or a failure; Confirmar_Saida passes this result on to
    /// decide whether leaving is allowed.
    /// </summary>
    private bool Salvar()
    {
      clsMenus_Menu objMenu = uscMenus_Menu1.Ler();
      // An empty editor counts as nothing to save.
      if (objMenu == null) return true;

      clsMenus_Menu objOriginal = myNovo ? null : uscMenus_Menu1.Menu;

      // Se o menu lido está igual ao gravado, não há o que salvar: só relê o que está no catálogo.
      if (objOriginal != null && objMenu.Descrever() == objOriginal.Descrever())
      {
        // Equal Descrever texts for edited and original mean no change, so it only reloads from
        // the stored rows.
        Carregar_Focado();
        return true;
      }

      this.CALTARIX_Trabalho_Iniciar();

      clsMenus_Validacao objValidacao;
      try
      {
        // Errors block the save; warnings only go into the confirmation text.
        objValidacao = myMenus.Validar(objMenu, objOriginal);
      }
      catch (Exception erro)
      {
        // Each exit path makes exactly one matching call to end the start call above.
        this.CALTARIX_Trabalho_Descansar();
        Exibir_Falha(erro, "validar o menu");
        return false;
      }

      this.CALTARIX_Trabalho_Descansar();

      if (objValidacao.Erros.Count > 0)
      {
        Util.Mensagem.Exibir_Aviso("O menu não pode ser gravado:\n\n" + string.Join("\n", objValidacao.Erros), this);
        return false;
      }

      string sAvisos = objValidacao.Avisos.Count == 0 ? null : string.Join("\n", objValidacao.Avisos);
      // Only an existing menu whose classification changed counts as moved; a new menu never does.
      bool bMudouLugar = objOriginal != null && objMenu.Classificacao != objOriginal.Classificacao;

      StringBuilder objResumo = new StringBuilder();
      if (objOriginal == null)
      {
        // Não precisa editar nada para o GUID aparecer na confirmação: o programa o escolheu na criação.
        objResumo.AppendLine("Menu novo no esquema " + Nome_Esquema + ":");
        objResumo.AppendLine();
        objResumo.AppendLine(objMenu.Descrever());
        objResumo.AppendLine("GUID: " + objMenu.ID.ToString().ToUpper());
      }
      else
      {
        objResumo.AppendLine("Alterações no menu \"" + objOriginal.Nome_PT + "\" (" + objOriginal.Classificacao + "):");
        objResumo.AppendLine();
        objResumo.AppendLine(clsMenus_Menu.Diferencas(objOriginal, objMenu));

        if (bMudouLugar)
        {
          int iAbaixo = myDados.AsEnumerable().Count(r => r["atmnu_classificacao"].ToString().Trim().StartsWith(objOriginal.Classificacao + "."));
          objResumo.AppendLine();
          objResumo.AppendLine("Muda de lugar na árvore, de " + objOriginal.Classificacao + " para " + objMenu.Classificacao + (iAbaixo > 0 ? ", levando " + iAbaixo + " menu(s) abaixo dele." : "."));
        }
      }

      objResumo.AppendLine();
      objResumo.AppendLine("Gravado, vale para todos os clientes na próxima atualização de cada base.");

      bool bOk;
      // A move requires the typed SIM with the warnings appended to the summary; any other save
      // uses the simpler dialog with the warnings passed separately.
      if (bMudouLugar)
      {
        // Mover menu bagunça o menu de todo mundo de uma vez: pede o SIM digitado, ao lado dos avisos.
        if (!string.IsNullOrEmpty(sAvisos)) objResumo.AppendLine().AppendLine("Atenção:").AppendLine(sAvisos);
        bOk = Confirmar_Digitado("Para mudar o menu de lugar para todos os clientes, digite SIM.", objResumo.ToString());
      }
      else
      {
        bOk = Updater.frmUpdater_Confirmacao.Perguntar(FindForm(), "Menus do ATMOS",
          objOriginal == null ? "Incluir o menu no catálogo?" : "Gravar a alteração no catálogo?",
          objResumo.ToString().TrimEnd(), sAvisos);
      }

      if (!bOk) return false;

      this.CALTARIX_Trabalho_Iniciar();
      try
      {
        if (objOriginal == null) myMenus.Incluir(objMenu);
        else myMenus.Alterar(objMenu, objOriginal);
      }
      catch (Exception erro)
      {
        this.CALTARIX_Trabalho_Descansar();
        Exibir_Falha(erro, "gravar o menu");
        return false;
      }
      this.CALTARIX_Trabalho_Descansar();

      // Rereads the schema and focuses the saved menu, which also clears myNovo.
      Atualizar(objMenu.ID);
      return true;
    }

    private void Descartar()
    {
      // Nada no banco mudou: descartar é só reler o que está gravado (ou sair da tela nova).
      Carregar_Focado();
    }

    /// <summary>
    /// A new menu is dropped without any question. For a saved menu, pending edits are settled
    /// first, then the stored version is reread before the checks and the summary.
    /// </summary>
    private void Excluir()
    {
      if (myNovo)
      {
        Descartar();
        return;
      }

      clsMenus_Menu objMenu = uscMenus_Menu1.Menu;
      if (objMenu == null || !Confirmar_Saida()) return;

      // O juiz relê o que está gravado: o editor pode estar com a edição de uma diretiva aberta.
      objMenu = Ler_Focado();
      if (objMenu == null) return;

      string sMotivo;
      try
      {
        // A non-empty reason blocks the deletion and is shown as a warning.
        sMotivo = myMenus.Motivo_Nao_Excluir(objMenu);
      }
      catch (Exception erro)
      {
        Exibir_Falha(erro, "conferir o menu");
        return;
      }

      if (!string.IsNullOrEmpty(sMotivo))
      {
        Util.Mensagem.Exibir_Aviso("O menu \"" + objMenu.Nome_PT + "\" não pode ser excluído:\n\n" + sMotivo, this);
        return;
      }

      StringBuilder objResumo = new StringBuilder();
      objResumo.AppendLine("Menu \"" + objMenu.Nome_PT + "\" (" + objMenu.Classificacao + ") do esquema " + Nome_Esquema.ToUpper() + ":");
      objResumo.AppendLine();
      objResumo.AppendLine(objMenu.Descrever());
      objResumo.AppendLine("GUID: " + objMenu.ID.ToString().ToUpper());
      objResumo.AppendLine();
      objResumo.AppendLine("Excluído, ele some do menu de todos os clientes na próxima atualização de cada base.");
      objResumo.AppendLine("Os acessos e favoritos de usuários a este menu ficam sem efeito nas bases. Se ele voltar um dia, precisa ser um menu novo e os acessos precisam ser dados de novo.");

      if (!Confirmar_Digitado("Para excluir o menu de todos os clientes, digite SIM.", objResumo.ToString())) return;

      // The parent is found before deleting so focus goes there after the reload; a first-level
      // menu has no parent row and focus falls back to the root.
      DataRow objLinhaPai = myDados.AsEnumerable().FirstOrDefault(r => r["atmnu_classificacao"].ToString().Trim() == clsMenus.Classificacao_Pai(objMenu.Classificacao));
      Guid? gFocoNovo = objLinhaPai != null ? Guid.Parse(objLinhaPai["atmnu_id"].ToString()) : (Guid?)null;

      try
      {
        myMenus.Excluir(objMenu);
      }
      catch (Exception erro)
      {
        Exibir_Falha(erro, "excluir o menu");
        return;
      }

      Atualizar(gFocoNovo);
    }

    /// <summary>
    /// Returns true when there are no edits, after a successful save, or after discarding on No;
    /// false on Cancel or when the save fails or is declined.
    /// </summary>
    private bool Confirmar_Saida()
    {
      if (!uscMenus_Menu1.Alterado) return true;

      string sMenuAberto = myNovo ? "O menu novo ainda não foi salvo." : "O menu \"" + uscMenus_Menu1.Menu?.Nome_PT + "\" tem alteração não salva.";

      System.Windows.Forms.DialogResult objEscolha = DevExpress.XtraEditors.XtraMessageBox.Show(FindForm(),
        sMenuAberto + "\n\nSalvar agora? Não descarta a alteração.",
        "Menus do ATMOS", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);

      if (objEscolha == System.Windows.Forms.DialogResult.Cancel) return false;
      if (objEscolha == System.Windows.Forms.DialogResult.Yes) return Salvar();

      Descartar();
      return true;
    }

    /// <summary>
    /// True only when the dialog closes with OK and its Resposta_Sim is set.
    /// </summary>
    private bool Confirmar_Digitado(string sPergunta, string sResumo)
    {
      using (Updater.frmUpdater_Confirmacao objTela = new Updater.frmUpdater_Confirmacao())
      {
        objTela.Carregar(sPergunta, sResumo.TrimEnd());
        return objTela.ShowDialog(FindForm()) == System.Windows.Forms.DialogResult.OK && objTela.Resposta_Sim;
      }
    }

    /// <summary>
    /// A clsMenus_Recusa is shown as a warning with its own message; any other exception is shown
    /// as an error prefixed with the action that failed.
    /// </summary>
    private void Exibir_Falha(Exception ex, string sAcao)
    {
      if (ex is clsMenus_Recusa)
      {
        Util.Mensagem.Exibir_Aviso(ex.Message, this);
      }
      else
      {
        Util.Mensagem.Exibir_Erro("Não foi possível " + sAcao + ". " + ex.Message, this);
      }
    }

    #endregion
  }
}
