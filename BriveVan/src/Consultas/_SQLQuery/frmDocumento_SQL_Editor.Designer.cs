using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas._SQLQuery;
  
  public partial class frmDocumento_SQL_Editor : DevExpress.XtraEditors.XtraForm
  {
        private BriveVan.Objetos.clsConsulta_SQL_Menu myMenu_Pai;
        private System.Action myAction_Atualizar_TreeList;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Titulo;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_TSQL;
        private DevExpress.XtraGrid.GridControl gridControl_Parametros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parametros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.PanelControl panelControl_Parametros_Right;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Parametro_Excluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Parametro_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Parametro_Novo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SYS_Default;
        private DevExpress.XtraEditors.TextEdit textEdit_ID_Pivot;
        private DevExpress.XtraEditors.TextEdit textEdit_ID_Grid;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraEditors.TextEdit textEdit_RPT;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RPT;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Qtde_Colunas;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Colunas;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_TSQL;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Mala_Direta;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit caltarixFiltro_Email_Conta_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraGrid.GridControl gridControl_Formulas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Formulas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aparencia_Autofiltro;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aparencia_PainelBusca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aparencia_PainelGrupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aparencia_LinhasHorizontais;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aparencia_LinhasVerticais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aparencia_LarguraAutomatica;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Aparencia_Zebrar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
      /// Informar um ID para edição, ou deixar vazio para uma nova inclusão
      /// </summary>
      public string ID
      {
          get => myID;
          set => myID = value;
      }

      public System.Action Action_Atualizar_TreeList
      {
          set { myAction_Atualizar_TreeList = value; }
      }

      /// <summary>
      /// Menu Pai
      /// </summary>
      public BriveVan.Objetos.clsConsulta_SQL_Menu Menu_Pai
      {
          set { myMenu_Pai = value; }
      }

      public string Store_Procedure
      {
          set { myStore_Procedure = value; }
      }

      public string Store_Procedure_Chamada
      {
          get
          {
              return myStore_Procedure_Chamada;
          }
          set
          {
              myStore_Procedure_Chamada = value;
              this.textEdit_TSQL.Text = myStore_Procedure_Chamada;
          }
      }

      /// <summary>
      /// ID do Etiqueta, caso este documento seja chamado pelo módulo de etiquetas para gerar o SQL de toda uma etiqueta
      /// Será utilizado apenas quando esta tela fizer INSERT e antes de salvar para definir qual etiqueta deve ser consultada para gerar o sql de inicialização do editor
      /// </summary>
      public string ID_Etiqueta { get; set; } = string.Empty;

      private bool myExcluir_Na_Saida = false;
      private string myID = string.Empty;
      private string myStore_Procedure = string.Empty;
      private string myStore_Procedure_Chamada = string.Empty;
      /// <summary>
      /// Manipulador de componentes e métodos relacionados ao respectivo usercontrol
      /// </summary>
      private BriveVan.Componentes.SQL_Editor.uscSQL_Editor_Query_TSQL myUsc_TSQL = new();

      /// <summary>
      ///  Construtor Padrão
      /// </summary>
      public frmDocumento_SQL_Editor()
      {
          // Carrega o Layout Padrão
          InitializeComponent();
          // Inicializa os componententes visuais da tela
          Inicializar_Componentes();

          // Eventos da Tela
          Shown += FrmDocumento_SQL_Editor_Shown;

          // Eventos - Parâmetros
          simpleButton_Parametro_Novo.Click += SimpleButton_Parametro_Novo_Click;
          simpleButton_Parametro_Alterar.Click += SimpleButton_Parametro_Alterar_Click;
          simpleButton_Parametro_Excluir.Click += SimpleButton_Parametro_Excluir_Click;

          // Eventos - Aba Stored Procedures
          barButtonItem_Colunas.ItemClick += (s, e) =>
          {
              frmDocumento_SQL_Formatar_Coluna fso = new();
              if (fso.ShowDialog() == DialogResult.OK)
              {
                  myUsc_TSQL.CALTARIX_Controle_FastColoredTextBox.InsertText($" AS [{fso.XML}],", true);
              }
          };

          checkEdit_RPT.EditValueChanged += CheckEdit_RPT_EditValueChanged;

          checkEdit_Mala_Direta.CheckedChanged += (s, e) =>
          {
              caltarixFiltro_Email_Conta_searchLookUpEdit.Enabled = checkEdit_Mala_Direta.Checked;
              caltarixFiltro_Email_Template_searchLookUpEdit.Enabled = checkEdit_Mala_Direta.Checked;

              if (checkEdit_Mala_Direta.Checked)
              {
                  caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
                  caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
              }
              else
              {
                  caltarixValidacao.CALTARIX_Remover_Controle(caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
                  caltarixValidacao.CALTARIX_Remover_Controle(caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
              }

              caltarixValidacao.CALTARIX_Executar_Validacao(false);
          };

          gridView_Parametros.CellValueChanged += GridView_Parametros_CellValueChanged;
          
      }

      private void GridView_Parametros_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
      {
          DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;

          if (e.Column == grid.Columns["sqlpr_ordem"])
          {
              CALTARIX.ConexaoSqlClient conexao = new(Util.Logon.String_Conexao);
              var param = new BriveVan.Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, conexao);
              param.Consulta_SQL = new BriveVan.Objetos.clsConsulta_SQL(null) { ID = myID };
              param.Formula = grid.GetFocusedRowCellValue("sqlpr_formula").ToString();
              param.Atualizar_Ordem(Convert.ToInt32(e.Value));
          }
      }

      private void CheckEdit_RPT_EditValueChanged(object sender, EventArgs e)
      {
          if (checkEdit_RPT.Checked) textEdit_RPT.Text = $"{myStore_Procedure}.RPT".ToUpper(); else textEdit_RPT.Text = string.Empty;
      }

      #region Eventos da Aba Parâmetros

      private void SimpleButton_Parametro_Excluir_Click(object sender, EventArgs e)
      {
          if (gridView_Parametros.FocusedRowHandle < 0) return;
          if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;

          BriveVan.Objetos.clsConsulta_SQL_Parametro param = new(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
          param.Consulta_SQL = new BriveVan.Objetos.clsConsulta_SQL(null) { ID = myID };
          param.Formula = gridView_Parametros.GetFocusedRowCellValue("sqlpr_formula").ToString();
          param.Excluir();
          Carregar_Parametros();
      }

      private void SimpleButton_Parametro_Alterar_Click(object sender, EventArgs e)
      {
          if (gridView_Parametros.FocusedRowHandle < 0) return;

          frmDocumento_SQL_Parametro fsp = new();
          fsp.Formula = gridView_Parametros.GetFocusedRowCellValue("sqlpr_formula").ToString();
          fsp.ID_Consulta = myID;
          if (fsp.ShowDialog() == DialogResult.OK) Carregar_Parametros();
          fsp = null;
      }

      private void SimpleButton_Parametro_Novo_Click(object sender, EventArgs e)
      {
          frmDocumento_SQL_Parametro fsp = new();
          fsp.ID_Consulta = myID;
          if (fsp.ShowDialog() == DialogResult.OK) Carregar_Parametros();
          fsp = null;
      }

      #endregion

      #region Eventos da Tela

      private void FrmDocumento_SQL_Editor_Shown(object sender, EventArgs e)
      {
          if (!string.IsNullOrWhiteSpace(myID)) Carregar();
          else Novo();

          if (myMenu_Pai.ID.ToUpper() == "AAAAAAAA-AAAA-AAAA-AAAA-000000000006")
          {
              // Sistema BriveVan - Raiz: Clientes
          }
          else if (myMenu_Pai.ID.ToUpper() == "AAAAAAAA-AAAA-AAAA-AAAA-000000000007")
          {
              // Sistema BriveVan - Raiz: Pedidos
              simpleButton_Parametro_Alterar.Enabled = false;
              simpleButton_Parametro_Excluir.Enabled = false;
              simpleButton_Parametro_Novo.Enabled = false;
          }
          else if (myMenu_Pai.ID.ToUpper() == "AAAAAAAA-AAAA-AAAA-AAAA-000000000008")
          {
              // Sistema BriveVan - Raiz: Orçamentos
              simpleButton_Parametro_Alterar.Enabled = false;
              simpleButton_Parametro_Excluir.Enabled = false;
              simpleButton_Parametro_Novo.Enabled = false;
          }
      }

      #endregion

      /// <summary>
      /// Inicializa os componentes de inicialização da tela
      /// </summary>
      private void Inicializar_Componentes()
      {
          this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Des.Cancelar, Fechar, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Salvar);

          // Aba Stored Procedures
          var autributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
          {
              Editavel = DevExpress.Utils.DefaultBoolean.True,
              Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
              Quebrar_Linha_Row = false,
              Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
              Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
              Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Checkbox_Selecao = false,
              Exibir_Foco_Na_Selecao = true,
              Exibir_Painel_Busca = false
          };
          gridView_Parametros.CALTARIX_Ajustar_UI(autributos);
          { BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Parametros, ["sqlpr_ordem"]); }

          evranoTextEditNumero_Qtde_Colunas.Valor = 20;


          checkEdit_Aparencia_Autofiltro.Checked = true;
          checkEdit_Aparencia_LinhasHorizontais.Checked = true;
          checkEdit_Aparencia_LinhasVerticais.Checked = false;
          checkEdit_Aparencia_PainelBusca.Checked = true;
          checkEdit_Aparencia_PainelGrupo.Checked = true;
          checkEdit_Aparencia_LarguraAutomatica.Checked = false;
          checkEdit_Aparencia_Zebrar.Checked = true;

          simpleButton_Parametro_Novo.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Adicionar);
          simpleButton_Parametro_Alterar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Editar);
          simpleButton_Parametro_Excluir.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Excluir);

          myUsc_TSQL.Dock = DockStyle.Fill;
          xtraUserControl_TSQL.Controls.Add(myUsc_TSQL);

          CALTARIX.ConexaoSqlClient conexao = new(Util.Logon.String_Conexao);
          caltarixFiltro_Email_Conta_searchLookUpEdit.CALTARIX_Carregar(conexao);
          caltarixFiltro_Email_Template_searchLookUpEdit.CALTARIX_Carregar(conexao);
          conexao.Fechar();

          checkEdit_SYS_Default.Visible = Util.Logon.IS_CALTARIX_Admin;

          autributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
          {
              Editavel = DevExpress.Utils.DefaultBoolean.False,
              Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
              Quebrar_Linha_Row = false,
              Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
              Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
              Exibir_Checkbox_Selecao = false,
              Exibir_Foco_Na_Selecao = false,
              Exibir_Painel_Busca = false
          };
          gridView_Formulas.CALTARIX_Ajustar_UI(autributos);

          List<Formulas> lista = [];
          { lista.Add(new Formulas("@email_to", "Destinatário do E-mail")); }
          { lista.Add(new Formulas("@email_cc", "Destinatário Em Cópia do E-mail")); }
          { lista.Add(new Formulas("@email_bcc", "Destinatário Em Cópia Oculta do E-mail")); }
          { gridControl_Formulas.DataSource = lista; }

          caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Titulo, "");
          caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Codigo, "");
          caltarixValidacao.CALTARIX_Adicionar_Controle(this.memoEdit_Observacoes, "");


      }

      /// <summary>
      /// Inicializa os valores da tela, para o modo NOVO
      /// </summary>
      private void Novo()
      {
          Util.Trabalho.Descansar();

          bool ret = false;
          string id;

          do
          {
              id = Guid.NewGuid().ToString().ToUpper();
              ret = caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("BI Explorer - ID de Consulta", "Confirme ou informe um novo ID que identificará a consulta. O ID deve seguir o padrão GUID (globally unique identifier)", true, ref id);
              if (ret)
              {
                  // Tenta primeiro converter o ID informado em um Guid apenas por segurança
                  // Isto evitará a criação de um documento por INSERT que não seguiu o padrão exigido de um Guid
                  if (Guid.TryParse(id, out Guid ID))
                  {
                      id = ID.ToString().ToUpper();
                      ret = true;
                  }
                  else
                  {
                      // Exigir que o código seja um GUID válido (globally unique identifier) no padrão xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx
                      Util.Mensagem.Exibir_Aviso($"O ID informado não segue o padrão GUID (globally unique identifier)");
                      ret = false;
                  }
              }
          } while (!ret);

          textEdit_ID.Text = id;

          Util.Trabalho.Iniciar(true);

          myExcluir_Na_Saida = true;

          textEdit_ID_Grid.Text = Guid.NewGuid().ToString().ToUpper();
          textEdit_ID_Pivot.Text = Guid.NewGuid().ToString().ToUpper();

          textEdit_Titulo.Text = "Nova Consulta";

          this.Store_Procedure = Gerar_Nome_Stored_Procedure();
          this.Store_Procedure_Chamada = myStore_Procedure;

          CALTARIX.ConexaoSqlClient conexao = new(Util.Logon.String_Conexao);
          var sqlEdit = new BriveVan.Objetos.clsConsulta_SQL(Util.Sessao.Sessao_Atual, conexao);
          sqlEdit.Consulta_SQL_Menu = myMenu_Pai;
          sqlEdit.Colunas_Visiveis = Convert.ToInt16(evranoTextEditNumero_Qtde_Colunas.Valor);
          sqlEdit.Nome = textEdit_Titulo.Text.Trim();
          sqlEdit.Observacoes = memoEdit_Observacoes.Text.Trim();
          sqlEdit.Transact_SQL = textEdit_TSQL.Text.Trim();
          sqlEdit.Salvar(id);
          myID = sqlEdit.ID;
          myExcluir_Na_Saida = true;

          if (myMenu_Pai.ID.ToUpper() == "AAAAAAAA-AAAA-AAAA-AAAA-000000000006")
          {
              // Sistema BriveVan - Raiz: Clientes
              var param = new BriveVan.Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, conexao);
              param.Consulta_SQL = sqlEdit;
              param.Nome = "ID do Cliente";
              param.Formula = "@cust_pkey";
              param.Descricao = "Chave Primária do Cliente (cust_pkey)";
              param.Tipo = BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Texto;
              param.Tamanho = 8;
              param.Precisao = 0;
              param.Valor_Padrao = "01000000";
              param.Salvar();
              Carregar_Parametros();
          }
          else if (myMenu_Pai.ID.ToUpper() == "AAAAAAAA-AAAA-AAAA-AAAA-000000000007")
          {
              // Sistema BriveVan - Raiz: Pedidos
              var param = new BriveVan.Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, conexao);
              param.Consulta_SQL = sqlEdit;
              param.Nome = "ID do Pedido";
              param.Formula = "@selo_id";
              param.Descricao = "Chave Primária INT do Pedido (selo_id)";
              param.Tipo = BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Inteiro;
              param.Tamanho = 0;
              param.Precisao = 0;
              param.Valor_Padrao = "0";
              param.Salvar();
              Carregar_Parametros();
          }
          else if (myMenu_Pai.ID.ToUpper() == "AAAAAAAA-AAAA-AAAA-AAAA-000000000008")
          {
              // Sistema BriveVan - Raiz: Orçamentos
              var param = new BriveVan.Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, conexao);
              param.Consulta_SQL = sqlEdit;
              param.Nome = "ID do Orçamento";
              param.Formula = "@sebu_id";
              param.Descricao = "Chave Primária INT do Orçamento (sebu_id)";
              param.Tipo = BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Inteiro;
              param.Tamanho = 0;
              param.Precisao = 0;
              param.Valor_Padrao = "0";
              param.Salvar();
              Carregar_Parametros();
          }
          else if (myMenu_Pai.ID.ToUpper() == "AAAAAAAA-AAAA-AAAA-AAAA-000000000012")
          {
              // Sistema BriveVan - Raiz: Etiquetas
              textEdit_Codigo.Text = ID_Etiqueta;
              textEdit_Codigo.ReadOnly = true;
              textEdit_Titulo.Text = "ETIQUETA ID " + ID_Etiqueta;
              textEdit_Titulo.ReadOnly = true;
              memoEdit_Observacoes.Text = "T-SQL para geração de dados Etiqueta ID " + ID_Etiqueta;
              string cetqu_cetus_id = conexao.Pegar_Campo("SELECT cetqu_cetus_id FROM CALTARIX_Etiquetas WHERE cetqu_id = " + Convert.ToInt64(ID_Etiqueta)).ToString();

              System.Text.StringBuilder sbpr = new();
              sbpr.AppendLine("INSERT INTO CALTARIX_Etiquetas_Dados (");
              sbpr.AppendLine("\tcetqd_sessa_id,");
              sbpr.AppendLine("\tcetqd_varchar_01,");
              sbpr.AppendLine("\tcetqd_numeric_01,");
              sbpr.AppendLine("\tcetqd_int_01,");
              sbpr.AppendLine("\tcetqd_datetime_01");
              sbpr.AppendLine(")");
              sbpr.AppendLine("SELECT");
              sbpr.AppendLine("\t@sessa_id,");
              sbpr.AppendLine("\t...");
              sbpr.AppendLine("FROM Product");
              sbpr.AppendLine("WHERE prod_pkey IN (");
              sbpr.AppendLine("\tSELECT cetqs_chave_varchar");
              sbpr.AppendLine("\tFROM CALTARIX_Etiquetas_Dados_Selecao");
              sbpr.AppendLine("\tWHERE");
              sbpr.AppendLine("\t\tcetqs_sessa_id = @sessa_id");
              sbpr.AppendLine(")");

              System.Text.StringBuilder sbcu = new();
              sbcu.AppendLine("INSERT INTO CALTARIX_Etiquetas_Dados (");
              sbcu.AppendLine("\tcetqd_sessa_id,");
              sbcu.AppendLine("\tcetqd_varchar_01,");
              sbcu.AppendLine("\tcetqd_numeric_01,");
              sbcu.AppendLine("\tcetqd_int_01,");
              sbcu.AppendLine("\tcetqd_datetime_01");
              sbcu.AppendLine(")");
              sbcu.AppendLine("SELECT");
              sbcu.AppendLine("\t@sessa_id,");
              sbcu.AppendLine("\t...");
              sbcu.AppendLine("FROM Customer");
              sbcu.AppendLine("WHERE cust_pkey IN (");
              sbcu.AppendLine("\tSELECT cetqs_chave_varchar");
              sbcu.AppendLine("\tFROM CALTARIX_Etiquetas_Dados_Selecao");
              sbcu.AppendLine("\tWHERE");
              sbcu.AppendLine("\t\tcetqs_sessa_id = @sessa_id");
              sbcu.AppendLine(")");

              System.Text.StringBuilder sbfi = new();
              sbfi.AppendLine("INSERT INTO CALTARIX_Etiquetas_Dados (");
              sbfi.AppendLine("\tcetqd_sessa_id,");
              sbfi.AppendLine("\tcetqd_varchar_01,");
              sbfi.AppendLine("\tcetqd_numeric_01,");
              sbfi.AppendLine("\tcetqd_int_01,");
              sbfi.AppendLine("\tcetqd_datetime_01");
              sbfi.AppendLine(")");
              sbfi.AppendLine("SELECT");
              sbfi.AppendLine("\t@sessa_id,");
              sbfi.AppendLine("\t...");
              sbfi.AppendLine("FROM Customer");
              sbfi.AppendLine("WHERE cust_pkey IN (");
              sbfi.AppendLine("\tSELECT cetqs_chave_varchar");
              sbfi.AppendLine("\tFROM CALTARIX_Etiquetas_Dados_Selecao");
              sbfi.AppendLine("\tWHERE");
              sbfi.AppendLine("\t\tcetqs_sessa_id = @sessa_id");
              sbfi.AppendLine(")");

              if (cetqu_cetus_id == "1")
              {
                  myUsc_TSQL.TSQL = sbpr.ToString();
              }
              else if (cetqu_cetus_id == "10")
              {
                  myUsc_TSQL.TSQL = sbcu.ToString();
              }
              else if (cetqu_cetus_id == "20")
              {
                  myUsc_TSQL.TSQL = sbfi.ToString();
              }
              else
              {
                  myUsc_TSQL.TSQL = sbpr.ToString();
              }

              var param = new BriveVan.Objetos.clsConsulta_SQL_Parametro(Util.Sessao.Sessao_Atual, conexao);
              param.Consulta_SQL = sqlEdit;
              param.Nome = "ID de Sessão";
              param.Formula = "@sessa_id";
              param.Descricao = "ID de Sessão";
              param.Tipo = BriveVan.Objetos.clsConsulta_SQL_Parametro.eConsulta_SQL_Parametro_Tipo_Dados.Inteiro;
              param.Tamanho = 0;
              param.Precisao = 0;
              param.Valor_Padrao = "0";
              param.Salvar();
              Carregar_Parametros();
          }
          conexao.Fechar();


          caltarixValidacao.CALTARIX_Executar_Validacao(false);

          Util.Trabalho.Descansar();
      }

      private string Gerar_Nome_Stored_Procedure()
      {
          return SQLQuery_Util.Gerar_Nome_Stored_Procedure(textEdit_ID.Text, ID_Etiqueta);
      }

      /// <summary>
      /// Carrega os dados da tela
      /// </summary>
      private void Carregar()
      {
          Util.Trabalho.Iniciar(true);
          BriveVan.Objetos.clsConsulta_SQL sql = new(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
          sql.ID = myID;
          if (sql.Carregar())
          {
              this.Text += " - " + sql.Pegar_Caminho() + " " + sql.Nome;

              textEdit_ID.Text = sql.ID;
              textEdit_Codigo.Text = sql.Codigo;

              textEdit_ID_Grid.Text = sql.Grid_Layout_ID;
              textEdit_ID_Pivot.Text = sql.Pivot_Layout_ID;

              evranoTextEditNumero_Qtde_Colunas.Valor = (decimal)sql.Colunas_Visiveis;
              textEdit_Titulo.Text = sql.Nome;
              memoEdit_Observacoes.Text = sql.Observacoes;
              checkEdit_SYS_Default.Checked = sql.SYS_Default;

              // Aba Mala Direta
              checkEdit_Mala_Direta.Checked = sql.Email_Conta != null && sql.Email_Template != null;
              if (checkEdit_Mala_Direta.Checked)
              {
                  caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = sql.Email_Conta;
                  caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = sql.Email_Template;
              }
              else
              {
                  caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
                  caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = null;
              }

              if (string.IsNullOrWhiteSpace(sql.Transact_SQL)) this.Store_Procedure = Gerar_Nome_Stored_Procedure();
              else this.Store_Procedure = sql.Transact_SQL.Trim().Split(' ')[0];

              if (!string.IsNullOrWhiteSpace(sql.Arquivo_RPT)) checkEdit_RPT.Checked = true; else checkEdit_RPT.Checked = false;

              checkEdit_Aparencia_Autofiltro.Checked = sql.Aparencia_Exibir_AutoFiltro;
              checkEdit_Aparencia_LinhasHorizontais.Checked = sql.Aparencia_Exibir_LinhaHorizontal;
              checkEdit_Aparencia_LinhasVerticais.Checked = sql.Aparencia_Exibir_LinhaVertical;
              checkEdit_Aparencia_PainelBusca.Checked = sql.Aparencia_Exibir_PainelBusca;
              checkEdit_Aparencia_PainelGrupo.Checked = sql.Aparencia_Exibir_PainelGrupo;
              checkEdit_Aparencia_LarguraAutomatica.Checked = sql.Aparencia_LarguraAuto;
              checkEdit_Aparencia_Zebrar.Checked = sql.Aparencia_Zebrar;

              caltarixValidacao.CALTARIX_Executar_Validacao(false);

              try
              {
                  var def = CALTARIX.Extensions.Extensoes.CALTARIX_Pegar_StoredProcedure_Definicao(sql.Conexao, myStore_Procedure);
                  foreach (var item in def.TSQL_Body)
                  {
                      myUsc_TSQL.CALTARIX_Controle_FastColoredTextBox.AppendText(item);
                  }

                  Carregar_Parametros();

              }
              catch (Exception ex)
              {
                  BriveVan.Componentes.CALTARIXErro.caltarixErro erro = new();
                  erro.CALTARIX_Processar_Erro(ex, this);
              }
          }
          Util.Trabalho.Descansar();
      }

      /// <summary>
      /// Carrega apenas os parâmetros da tela
      /// </summary>
      private void Carregar_Parametros()
      {
          CALTARIX.ConexaoSqlClient conexao = new(Util.Logon.String_Conexao);
          CALTARIX.Stored_Procedure sp = new("sp_frmDocumento_SQL_Editor_Carregar_Parametros");
          sp.Adicionar_Parametro("@sqlpr_sqlqr_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));
          conexao.Carregar_Stored_Procedure(sp);
          gridControl_Parametros.DataSource = sp.Retorno_DataSet.Tables[0];
          conexao.Fechar();

          this.Store_Procedure_Chamada = myStore_Procedure;
          foreach (System.Data.DataRow row in sp.Retorno_DataSet.Tables[0].Rows)
          {
              if (row["Tipo"].ToString() == "DATE" || row["Tipo"].ToString() == "DATETIME" ||
                 CALTARIX.Funcoes.Texto.Pegar_Esquerda(row["Tipo"].ToString(), 7) == "VARCHAR" || row["Tipo"].ToString() == "CALTARIX - FILIAL")
              {
                  this.Store_Procedure_Chamada += " '" + row["sqlpr_formula"].ToString() + "',";
              }
              else if (row["Tipo"].ToString() == "INT" || row["Tipo"].ToString() == "BIT" ||
                      CALTARIX.Funcoes.Texto.Pegar_Esquerda(row["Tipo"].ToString(), 7) == "NUMERIC")
              {
                  this.Store_Procedure_Chamada += " " + row["sqlpr_formula"].ToString() + ",";
              }
          }
          if (CALTARIX.Funcoes.Texto.Pegar_Direita(this.Store_Procedure_Chamada, 1) == ",")
              this.Store_Procedure_Chamada = CALTARIX.Funcoes.Texto.Pegar_Esquerda(this.Store_Procedure_Chamada, this.Store_Procedure_Chamada.Length - 1);
      }

      /// <summary>
      /// Grava os dados da tela
      /// </summary>
      private void Salvar()
      {
          if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.memoEdit_Observacoes.Text))
          {
              Util.Mensagem.Exibir_Aviso("É obrigatório descrever a consulta no campo DESCRIÇÃO na aba MAIS OPÇÕES.");
              return;
          }

          if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

          CALTARIX.ConexaoSqlClient conexao = new(Util.Logon.String_Conexao);

          var sql = "SELECT COUNT(0) FROM SQL_Qry WHERE sqlqr_codigo = '" + this.textEdit_Codigo.Text.Trim().Replace("'", "''") + "' AND sqlqr_id <> '" + this.myID + "'";
          int qtde_cod = Convert.ToInt32(conexao.Pegar_Campo(sql));

          if (qtde_cod > 0)
          {
              conexao.Fechar();
              Util.Mensagem.Exibir_Aviso("Já existe uma consulta com o código " + this.textEdit_Codigo.Text.Trim() + ".");
          }
          else
          {
              BriveVan.Objetos.clsConsulta_SQL sqlEdit = new(Util.Sessao.Sessao_Atual, conexao);
              sqlEdit.ID = this.myID;

              if (sqlEdit.Carregar())
              {
                  conexao.Transacao_Begin();

                  try
                  {
                      sqlEdit.Codigo = this.textEdit_Codigo.Text.Trim();
                      sqlEdit.Colunas_Visiveis = Convert.ToInt16(evranoTextEditNumero_Qtde_Colunas.Valor);
                      sqlEdit.Nome = this.textEdit_Titulo.Text.Trim();
                      sqlEdit.Observacoes = this.memoEdit_Observacoes.Text.Trim();
                      sqlEdit.Transact_SQL = this.textEdit_TSQL.Text.Trim();
                      sqlEdit.Arquivo_RPT = this.textEdit_RPT.Text;
                      if (Util.Logon.IS_CALTARIX_Admin) sqlEdit.SYS_Default = checkEdit_SYS_Default.Checked; else sqlEdit.SYS_Default = false;

                      if (checkEdit_Mala_Direta.Checked && caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta != null && caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template != null)
                      {
                          sqlEdit.Email_Conta = caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta;
                          sqlEdit.Email_Template = caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template;
                      }
                      else
                      {
                          sqlEdit.Email_Conta = null;
                          sqlEdit.Email_Template = null;
                      }

                      sqlEdit.Aparencia_Exibir_AutoFiltro = checkEdit_Aparencia_Autofiltro.Checked;
                      sqlEdit.Aparencia_Exibir_LinhaHorizontal = checkEdit_Aparencia_LinhasHorizontais.Checked;
                      sqlEdit.Aparencia_Exibir_LinhaVertical = checkEdit_Aparencia_LinhasVerticais.Checked;
                      sqlEdit.Aparencia_Exibir_PainelBusca = checkEdit_Aparencia_PainelBusca.Checked;
                      sqlEdit.Aparencia_Exibir_PainelGrupo = checkEdit_Aparencia_PainelGrupo.Checked;
                      sqlEdit.Aparencia_LarguraAuto = checkEdit_Aparencia_LarguraAutomatica.Checked;
                      sqlEdit.Aparencia_Zebrar = checkEdit_Aparencia_Zebrar.Checked;

                      sqlEdit.Salvar("");

                      sqlEdit.Gerar_Procedure(myUsc_TSQL.TSQL.Trim());

                      if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(ID_Etiqueta))
                      {
                          // Se a consulta foi gerada pela rotina de etiquetas, atualiza a tabela de etiquetas com o id da nova consulta
                          CALTARIX.SQLEdit sEdit = new();
                          sEdit.Edit("CALTARIX_Etiquetas", "WHERE cetqu_id = " + Convert.ToInt64(ID_Etiqueta), CALTARIX.SQLEdit.eType.Editar);
                          sEdit.Fd("cetqu_sqlqr_id", this.myID, CALTARIX.SQLEdit.eSQLEdit_DataType.Texto_Aspas);
                          sEdit.CreateSQL();
                          conexao.Executar_Sql(sEdit.SQL);
                      }

                      conexao.Transacao_Commit();

                      // Se for Administrador do sistema, permitir a visualização da definição da stored procedure
                      if (Util.Logon.IS_CALTARIX_Admin)
                      {
                          string sp_name = sqlEdit.Transact_SQL.Split(' ')[0];
                          conexao.Executar_Sql("GRANT VIEW DEFINITION ON OBJECT::" + sp_name + " TO ralvivouser;");
                      }

                      // Customização específica: permitir a execução da stored procedure pelo usuário powerbi
                      if (Util.Logon.Empresa.ID_Customizacao == "AZ")
                      {
                          string sp_name = sqlEdit.Transact_SQL.Split(' ')[0];
                          conexao.Executar_Sql("GRANT EXECUTE ON OBJECT::" + sp_name + " TO powerbi;");
                      }

                      this.DialogResult = DialogResult.OK;
                      this.Close();
                  }
                  catch (Exception ex)
                  {
                      if (conexao.Em_Transacao) conexao.Transacao_Rollback();
                      Util.Erros.Processar_Erro(ex);
                  }
              }
          }
      }

      /// <summary>
      /// Descarta os dados da tela
      /// </summary>
      private void Fechar()
      {
          if (myExcluir_Na_Saida)
          {
              BriveVan.Objetos.clsConsulta_SQL sql = new(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
              sql.ID = this.myID;
              sql.Excluir();
              sql.Conexao.Fechar();
          }

          this.DialogResult = DialogResult.Cancel;
          this.Close();
      }

      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new(typeof(frmDocumento_SQL_Editor));
          this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
          this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
          this.checkEdit_Aparencia_LarguraAutomatica = new DevExpress.XtraEditors.CheckEdit();
          this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
          this.barButtonItem_Colunas = new DevExpress.XtraBars.BarButtonItem();
          this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
          this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
          this.checkEdit_Aparencia_Zebrar = new DevExpress.XtraEditors.CheckEdit();
          this.checkEdit_Aparencia_LinhasHorizontais = new DevExpress.XtraEditors.CheckEdit();
          this.checkEdit_Aparencia_LinhasVerticais = new DevExpress.XtraEditors.CheckEdit();
          this.checkEdit_Aparencia_PainelGrupo = new DevExpress.XtraEditors.CheckEdit();
          this.checkEdit_Aparencia_PainelBusca = new DevExpress.XtraEditors.CheckEdit();
          this.checkEdit_Aparencia_Autofiltro = new DevExpress.XtraEditors.CheckEdit();
          this.caltarixPainelMensagem1 = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
          this.gridControl_Formulas = new DevExpress.XtraGrid.GridControl();
          this.gridView_Formulas = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
          this.caltarixFiltro_Email_Template_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
          this.caltarixFiltro_Email_Conta_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Conta_searchLookUpEdit();
          this.checkEdit_Mala_Direta = new DevExpress.XtraEditors.CheckEdit();
          this.xtraUserControl_TSQL = new DevExpress.XtraEditors.XtraUserControl();
          this.gridControl_Parametros = new DevExpress.XtraGrid.GridControl();
          this.gridView_Parametros = new DevExpress.XtraGrid.Views.Grid.GridView();
          this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.repositoryItemComboBox_Tipo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
          this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
          this.panelControl_Parametros_Right = new DevExpress.XtraEditors.PanelControl();
          this.simpleButton_Parametro_Excluir = new DevExpress.XtraEditors.SimpleButton();
          this.simpleButton_Parametro_Alterar = new DevExpress.XtraEditors.SimpleButton();
          this.simpleButton_Parametro_Novo = new DevExpress.XtraEditors.SimpleButton();
          this.checkEdit_SYS_Default = new DevExpress.XtraEditors.CheckEdit();
          this.textEdit_ID_Pivot = new DevExpress.XtraEditors.TextEdit();
          this.textEdit_ID_Grid = new DevExpress.XtraEditors.TextEdit();
          this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
          this.textEdit_RPT = new DevExpress.XtraEditors.TextEdit();
          this.checkEdit_RPT = new DevExpress.XtraEditors.CheckEdit();
          this.evranoTextEditNumero_Qtde_Colunas = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
          this.textEdit_TSQL = new DevExpress.XtraEditors.TextEdit();
          this.textEdit_Titulo = new DevExpress.XtraEditors.TextEdit();
          this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
          this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
          this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
          this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
          this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
          this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
          this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
          this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
          this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
          this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
          this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
          this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
          this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
          this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
          this.layoutControl_Principal.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_LarguraAutomatica.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_Zebrar.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_LinhasHorizontais.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_LinhasVerticais.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_PainelGrupo.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_PainelBusca.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_Autofiltro.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridControl_Formulas)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView_Formulas)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Mala_Direta.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parametros)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView_Parametros)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Tipo)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parametros_Right)).BeginInit();
          this.panelControl_Parametros_Right.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SYS_Default.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Pivot.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Grid.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_RPT.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RPT.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_TSQL.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titulo.Properties)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
          this.SuspendLayout();
          // 
          // memoEdit_Observacoes
          // 
          this.memoEdit_Observacoes.Location = new System.Drawing.Point(12, 115);
          this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
          this.memoEdit_Observacoes.Size = new System.Drawing.Size(577, 56);
          this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
          this.memoEdit_Observacoes.TabIndex = 1;
          // 
          // layoutControl_Principal
          // 
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Aparencia_LarguraAutomatica);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Aparencia_Zebrar);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Aparencia_LinhasHorizontais);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Aparencia_LinhasVerticais);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Aparencia_PainelGrupo);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Aparencia_PainelBusca);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Aparencia_Autofiltro);
          this.layoutControl_Principal.Controls.Add(this.caltarixPainelMensagem1);
          this.layoutControl_Principal.Controls.Add(this.gridControl_Formulas);
          this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
          this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Email_Template_searchLookUpEdit);
          this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Email_Conta_searchLookUpEdit);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_Mala_Direta);
          this.layoutControl_Principal.Controls.Add(this.xtraUserControl_TSQL);
          this.layoutControl_Principal.Controls.Add(this.gridControl_Parametros);
          this.layoutControl_Principal.Controls.Add(this.panelControl_Parametros_Right);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_SYS_Default);
          this.layoutControl_Principal.Controls.Add(this.textEdit_ID_Pivot);
          this.layoutControl_Principal.Controls.Add(this.textEdit_ID_Grid);
          this.layoutControl_Principal.Controls.Add(this.textEdit_ID);
          this.layoutControl_Principal.Controls.Add(this.textEdit_RPT);
          this.layoutControl_Principal.Controls.Add(this.checkEdit_RPT);
          this.layoutControl_Principal.Controls.Add(this.evranoTextEditNumero_Qtde_Colunas);
          this.layoutControl_Principal.Controls.Add(this.ribbonControl1);
          this.layoutControl_Principal.Controls.Add(this.textEdit_TSQL);
          this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
          this.layoutControl_Principal.Controls.Add(this.textEdit_Titulo);
          this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
          this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
          this.layoutControl_Principal.Name = "layoutControl_Principal";
          this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(699, 226, 650, 400);
          this.layoutControl_Principal.Root = this.Root;
          this.layoutControl_Principal.Size = new System.Drawing.Size(1067, 756);
          this.layoutControl_Principal.TabIndex = 1;
          this.layoutControl_Principal.Text = "layoutControl1";
          // 
          // checkEdit_Aparencia_LarguraAutomatica
          // 
          this.checkEdit_Aparencia_LarguraAutomatica.Location = new System.Drawing.Point(14, 331);
          this.checkEdit_Aparencia_LarguraAutomatica.MenuManager = this.ribbonControl1;
          this.checkEdit_Aparencia_LarguraAutomatica.Name = "checkEdit_Aparencia_LarguraAutomatica";
          this.checkEdit_Aparencia_LarguraAutomatica.Properties.Caption = "Largura Automática (fazer caber todas as colunas dentro da tela, evitando barra d" +
    "e rolagem horizontal)";
          this.checkEdit_Aparencia_LarguraAutomatica.Size = new System.Drawing.Size(573, 20);
          this.checkEdit_Aparencia_LarguraAutomatica.StyleController = this.layoutControl_Principal;
          this.checkEdit_Aparencia_LarguraAutomatica.TabIndex = 38;
          // 
          // ribbonControl1
          // 
          this.ribbonControl1.AllowMinimizeRibbon = false;
          this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.None;
          this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
          this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
          this.ribbonControl1.ExpandCollapseItem.Id = 0;
          this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Colunas});
          this.ribbonControl1.Location = new System.Drawing.Point(12, 291);
          this.ribbonControl1.MaxItemId = 19;
          this.ribbonControl1.Name = "ribbonControl1";
          this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
          this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
          this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
          this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
          this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
          this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
          this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
          this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
          this.ribbonControl1.ShowQatLocationSelector = false;
          this.ribbonControl1.ShowToolbarCustomizeItem = false;
          this.ribbonControl1.Size = new System.Drawing.Size(1043, 57);
          this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
          this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
          // 
          // barButtonItem_Colunas
          // 
          this.barButtonItem_Colunas.Caption = "Formatar Coluna";
          this.barButtonItem_Colunas.Id = 18;
          this.barButtonItem_Colunas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Colunas.ImageOptions.SvgImage")));
          this.barButtonItem_Colunas.Name = "barButtonItem_Colunas";
          // 
          // ribbonPage1
          // 
          this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
          this.ribbonPage1.Name = "ribbonPage1";
          this.ribbonPage1.Text = "Principal";
          // 
          // ribbonPageGroup1
          // 
          this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Colunas);
          this.ribbonPageGroup1.Name = "ribbonPageGroup1";
          this.ribbonPageGroup1.Text = "ribbonPageGroup1";
          // 
          // checkEdit_Aparencia_Zebrar
          // 
          this.checkEdit_Aparencia_Zebrar.EditValue = true;
          this.checkEdit_Aparencia_Zebrar.Location = new System.Drawing.Point(394, 307);
          this.checkEdit_Aparencia_Zebrar.MenuManager = this.ribbonControl1;
          this.checkEdit_Aparencia_Zebrar.Name = "checkEdit_Aparencia_Zebrar";
          this.checkEdit_Aparencia_Zebrar.Properties.Caption = "Zebrar Grid";
          this.checkEdit_Aparencia_Zebrar.Size = new System.Drawing.Size(193, 20);
          this.checkEdit_Aparencia_Zebrar.StyleController = this.layoutControl_Principal;
          this.checkEdit_Aparencia_Zebrar.TabIndex = 37;
          // 
          // checkEdit_Aparencia_LinhasHorizontais
          // 
          this.checkEdit_Aparencia_LinhasHorizontais.EditValue = true;
          this.checkEdit_Aparencia_LinhasHorizontais.Location = new System.Drawing.Point(209, 307);
          this.checkEdit_Aparencia_LinhasHorizontais.MenuManager = this.ribbonControl1;
          this.checkEdit_Aparencia_LinhasHorizontais.Name = "checkEdit_Aparencia_LinhasHorizontais";
          this.checkEdit_Aparencia_LinhasHorizontais.Properties.Caption = "Exibir Linhas Horizontais";
          this.checkEdit_Aparencia_LinhasHorizontais.Size = new System.Drawing.Size(181, 20);
          this.checkEdit_Aparencia_LinhasHorizontais.StyleController = this.layoutControl_Principal;
          this.checkEdit_Aparencia_LinhasHorizontais.TabIndex = 36;
          // 
          // checkEdit_Aparencia_LinhasVerticais
          // 
          this.checkEdit_Aparencia_LinhasVerticais.Location = new System.Drawing.Point(14, 307);
          this.checkEdit_Aparencia_LinhasVerticais.MenuManager = this.ribbonControl1;
          this.checkEdit_Aparencia_LinhasVerticais.Name = "checkEdit_Aparencia_LinhasVerticais";
          this.checkEdit_Aparencia_LinhasVerticais.Properties.Caption = "Exibir Linhas Verticais";
          this.checkEdit_Aparencia_LinhasVerticais.Size = new System.Drawing.Size(191, 20);
          this.checkEdit_Aparencia_LinhasVerticais.StyleController = this.layoutControl_Principal;
          this.checkEdit_Aparencia_LinhasVerticais.TabIndex = 35;
          // 
          // checkEdit_Aparencia_PainelGrupo
          // 
          this.checkEdit_Aparencia_PainelGrupo.EditValue = true;
          this.checkEdit_Aparencia_PainelGrupo.Location = new System.Drawing.Point(394, 283);
          this.checkEdit_Aparencia_PainelGrupo.MenuManager = this.ribbonControl1;
          this.checkEdit_Aparencia_PainelGrupo.Name = "checkEdit_Aparencia_PainelGrupo";
          this.checkEdit_Aparencia_PainelGrupo.Properties.Caption = "Exibir Painel de Agrupamento";
          this.checkEdit_Aparencia_PainelGrupo.Size = new System.Drawing.Size(193, 20);
          this.checkEdit_Aparencia_PainelGrupo.StyleController = this.layoutControl_Principal;
          this.checkEdit_Aparencia_PainelGrupo.TabIndex = 34;
          // 
          // checkEdit_Aparencia_PainelBusca
          // 
          this.checkEdit_Aparencia_PainelBusca.EditValue = true;
          this.checkEdit_Aparencia_PainelBusca.Location = new System.Drawing.Point(209, 283);
          this.checkEdit_Aparencia_PainelBusca.MenuManager = this.ribbonControl1;
          this.checkEdit_Aparencia_PainelBusca.Name = "checkEdit_Aparencia_PainelBusca";
          this.checkEdit_Aparencia_PainelBusca.Properties.Caption = "Exibir Painel de Busca";
          this.checkEdit_Aparencia_PainelBusca.Size = new System.Drawing.Size(181, 20);
          this.checkEdit_Aparencia_PainelBusca.StyleController = this.layoutControl_Principal;
          this.checkEdit_Aparencia_PainelBusca.TabIndex = 33;
          // 
          // checkEdit_Aparencia_Autofiltro
          // 
          this.checkEdit_Aparencia_Autofiltro.EditValue = true;
          this.checkEdit_Aparencia_Autofiltro.Location = new System.Drawing.Point(14, 283);
          this.checkEdit_Aparencia_Autofiltro.MenuManager = this.ribbonControl1;
          this.checkEdit_Aparencia_Autofiltro.Name = "checkEdit_Aparencia_Autofiltro";
          this.checkEdit_Aparencia_Autofiltro.Properties.Caption = "Exibir linha de Autofiltro";
          this.checkEdit_Aparencia_Autofiltro.Size = new System.Drawing.Size(191, 20);
          this.checkEdit_Aparencia_Autofiltro.StyleController = this.layoutControl_Principal;
          this.checkEdit_Aparencia_Autofiltro.TabIndex = 32;
          // 
          // caltarixPainelMensagem1
          // 
          this.caltarixPainelMensagem1.BackColor = System.Drawing.SystemColors.Info;
          this.caltarixPainelMensagem1.CALTARIX_Mensagem = "Apenas a fórmula no template deve conter @ para identificação. Na fonte de dados," +
    " o nome da coluna deve ser especificado sem o @.";
          this.caltarixPainelMensagem1.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
          this.caltarixPainelMensagem1.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
          this.caltarixPainelMensagem1.Location = new System.Drawing.Point(599, 220);
          this.caltarixPainelMensagem1.Margin = new System.Windows.Forms.Padding(2);
          this.caltarixPainelMensagem1.Name = "caltarixPainelMensagem1";
          this.caltarixPainelMensagem1.Size = new System.Drawing.Size(456, 48);
          this.caltarixPainelMensagem1.TabIndex = 30;
          // 
          // gridControl_Formulas
          // 
          this.gridControl_Formulas.Location = new System.Drawing.Point(599, 272);
          this.gridControl_Formulas.MainView = this.gridView_Formulas;
          this.gridControl_Formulas.MenuManager = this.ribbonControl1;
          this.gridControl_Formulas.Name = "gridControl_Formulas";
          this.gridControl_Formulas.Size = new System.Drawing.Size(456, 101);
          this.gridControl_Formulas.TabIndex = 27;
          this.gridControl_Formulas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Formulas});
          // 
          // gridView_Formulas
          // 
          this.gridView_Formulas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10});
          this.gridView_Formulas.GridControl = this.gridControl_Formulas;
          this.gridView_Formulas.Name = "gridView_Formulas";
          // 
          // gridColumn9
          // 
          this.gridColumn9.Caption = "Fórmula";
          this.gridColumn9.FieldName = "Nome";
          this.gridColumn9.Name = "gridColumn9";
          this.gridColumn9.OptionsColumn.FixedWidth = true;
          this.gridColumn9.Visible = true;
          this.gridColumn9.VisibleIndex = 0;
          this.gridColumn9.Width = 90;
          // 
          // gridColumn10
          // 
          this.gridColumn10.Caption = "Descrição";
          this.gridColumn10.FieldName = "Descricao";
          this.gridColumn10.Name = "gridColumn10";
          this.gridColumn10.Visible = true;
          this.gridColumn10.VisibleIndex = 1;
          this.gridColumn10.Width = 233;
          // 
          // textEdit_Codigo
          // 
          this.textEdit_Codigo.Location = new System.Drawing.Point(51, 6);
          this.textEdit_Codigo.MenuManager = this.ribbonControl1;
          this.textEdit_Codigo.Name = "textEdit_Codigo";
          this.textEdit_Codigo.Properties.MaxLength = 10;
          this.textEdit_Codigo.Size = new System.Drawing.Size(139, 20);
          this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
          this.textEdit_Codigo.TabIndex = 25;
          // 
          // caltarixFiltro_Email_Template_searchLookUpEdit
          // 
          this.caltarixFiltro_Email_Template_searchLookUpEdit.Email_Template = null;
          this.caltarixFiltro_Email_Template_searchLookUpEdit.Location = new System.Drawing.Point(692, 166);
          this.caltarixFiltro_Email_Template_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
          this.caltarixFiltro_Email_Template_searchLookUpEdit.Name = "caltarixFiltro_Email_Template_searchLookUpEdit";
          this.caltarixFiltro_Email_Template_searchLookUpEdit.Size = new System.Drawing.Size(360, 20);
          this.caltarixFiltro_Email_Template_searchLookUpEdit.TabIndex = 24;
          // 
          // caltarixFiltro_Email_Conta_searchLookUpEdit
          // 
          this.caltarixFiltro_Email_Conta_searchLookUpEdit.Email_Conta = null;
          this.caltarixFiltro_Email_Conta_searchLookUpEdit.Enabled = false;
          this.caltarixFiltro_Email_Conta_searchLookUpEdit.Location = new System.Drawing.Point(692, 142);
          this.caltarixFiltro_Email_Conta_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
          this.caltarixFiltro_Email_Conta_searchLookUpEdit.Name = "caltarixFiltro_Email_Conta_searchLookUpEdit";
          this.caltarixFiltro_Email_Conta_searchLookUpEdit.Size = new System.Drawing.Size(360, 20);
          this.caltarixFiltro_Email_Conta_searchLookUpEdit.TabIndex = 23;
          // 
          // checkEdit_Mala_Direta
          // 
          this.checkEdit_Mala_Direta.Location = new System.Drawing.Point(602, 118);
          this.checkEdit_Mala_Direta.MenuManager = this.ribbonControl1;
          this.checkEdit_Mala_Direta.Name = "checkEdit_Mala_Direta";
          this.checkEdit_Mala_Direta.Properties.Caption = "Habilitar recurso de Mala Direta nessa consulta";
          this.checkEdit_Mala_Direta.Size = new System.Drawing.Size(450, 20);
          this.checkEdit_Mala_Direta.StyleController = this.layoutControl_Principal;
          this.checkEdit_Mala_Direta.TabIndex = 21;
          // 
          // xtraUserControl_TSQL
          // 
          this.xtraUserControl_TSQL.Location = new System.Drawing.Point(12, 326);
          this.xtraUserControl_TSQL.Name = "xtraUserControl_TSQL";
          this.xtraUserControl_TSQL.Size = new System.Drawing.Size(1043, 418);
          this.xtraUserControl_TSQL.TabIndex = 19;
          // 
          // gridControl_Parametros
          // 
          this.gridControl_Parametros.Location = new System.Drawing.Point(12, 115);
          this.gridControl_Parametros.MainView = this.gridView_Parametros;
          this.gridControl_Parametros.Name = "gridControl_Parametros";
          this.gridControl_Parametros.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_Tipo});
          this.gridControl_Parametros.Size = new System.Drawing.Size(930, 121);
          this.gridControl_Parametros.TabIndex = 18;
          this.gridControl_Parametros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Parametros});
          // 
          // gridView_Parametros
          // 
          this.gridView_Parametros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn7,
            this.gridColumn6,
            this.gridColumn4,
            this.gridColumn8});
          this.gridView_Parametros.GridControl = this.gridControl_Parametros;
          this.gridView_Parametros.Name = "gridView_Parametros";
          this.gridView_Parametros.OptionsView.ShowGroupPanel = false;
          this.gridView_Parametros.OptionsView.ShowIndicator = false;
          // 
          // gridColumn1
          // 
          this.gridColumn1.Caption = "Fórmula";
          this.gridColumn1.FieldName = "sqlpr_formula";
          this.gridColumn1.Name = "gridColumn1";
          this.gridColumn1.Visible = true;
          this.gridColumn1.VisibleIndex = 0;
          this.gridColumn1.Width = 98;
          // 
          // gridColumn2
          // 
          this.gridColumn2.Caption = "Nome";
          this.gridColumn2.FieldName = "sqlpr_nome";
          this.gridColumn2.Name = "gridColumn2";
          this.gridColumn2.Visible = true;
          this.gridColumn2.VisibleIndex = 1;
          this.gridColumn2.Width = 102;
          // 
          // gridColumn3
          // 
          this.gridColumn3.Caption = "Descrição";
          this.gridColumn3.FieldName = "sqlpr_descricao";
          this.gridColumn3.Name = "gridColumn3";
          this.gridColumn3.Visible = true;
          this.gridColumn3.VisibleIndex = 2;
          this.gridColumn3.Width = 145;
          // 
          // gridColumn5
          // 
          this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
          this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
          this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn5.Caption = "Tipo";
          this.gridColumn5.ColumnEdit = this.repositoryItemComboBox_Tipo;
          this.gridColumn5.FieldName = "Tipo";
          this.gridColumn5.Name = "gridColumn5";
          this.gridColumn5.Visible = true;
          this.gridColumn5.VisibleIndex = 3;
          this.gridColumn5.Width = 152;
          // 
          // repositoryItemComboBox_Tipo
          // 
          this.repositoryItemComboBox_Tipo.AutoHeight = false;
          this.repositoryItemComboBox_Tipo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
          this.repositoryItemComboBox_Tipo.Name = "repositoryItemComboBox_Tipo";
          // 
          // gridColumn7
          // 
          this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
          this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
          this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn7.Caption = "Tamanho";
          this.gridColumn7.DisplayFormat.FormatString = "{0:N0}";
          this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.gridColumn7.FieldName = "sqlpr_tamanho";
          this.gridColumn7.Name = "gridColumn7";
          this.gridColumn7.Visible = true;
          this.gridColumn7.VisibleIndex = 4;
          // 
          // gridColumn6
          // 
          this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
          this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
          this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn6.Caption = "Precisão";
          this.gridColumn6.DisplayFormat.FormatString = "{0:N0}";
          this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          this.gridColumn6.FieldName = "sqlpr_precisao";
          this.gridColumn6.Name = "gridColumn6";
          this.gridColumn6.Visible = true;
          this.gridColumn6.VisibleIndex = 5;
          // 
          // gridColumn4
          // 
          this.gridColumn4.Caption = "Valor Padrão";
          this.gridColumn4.FieldName = "sqlpr_valor_padrao";
          this.gridColumn4.Name = "gridColumn4";
          this.gridColumn4.Visible = true;
          this.gridColumn4.VisibleIndex = 6;
          this.gridColumn4.Width = 150;
          // 
          // gridColumn8
          // 
          this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
          this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
          this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
          this.gridColumn8.Caption = "Ordem";
          this.gridColumn8.FieldName = "sqlpr_ordem";
          this.gridColumn8.Name = "gridColumn8";
          this.gridColumn8.Visible = true;
          this.gridColumn8.VisibleIndex = 7;
          // 
          // panelControl_Parametros_Right
          // 
          this.panelControl_Parametros_Right.Controls.Add(this.simpleButton_Parametro_Excluir);
          this.panelControl_Parametros_Right.Controls.Add(this.simpleButton_Parametro_Alterar);
          this.panelControl_Parametros_Right.Controls.Add(this.simpleButton_Parametro_Novo);
          this.panelControl_Parametros_Right.Location = new System.Drawing.Point(946, 115);
          this.panelControl_Parametros_Right.Name = "panelControl_Parametros_Right";
          this.panelControl_Parametros_Right.Size = new System.Drawing.Size(109, 121);
          this.panelControl_Parametros_Right.TabIndex = 17;
          // 
          // simpleButton_Parametro_Excluir
          // 
          this.simpleButton_Parametro_Excluir.Dock = System.Windows.Forms.DockStyle.Top;
          this.simpleButton_Parametro_Excluir.Location = new System.Drawing.Point(2, 72);
          this.simpleButton_Parametro_Excluir.Name = "simpleButton_Parametro_Excluir";
          this.simpleButton_Parametro_Excluir.Size = new System.Drawing.Size(105, 35);
          this.simpleButton_Parametro_Excluir.TabIndex = 2;
          this.simpleButton_Parametro_Excluir.Text = "Excluir";
          // 
          // simpleButton_Parametro_Alterar
          // 
          this.simpleButton_Parametro_Alterar.Dock = System.Windows.Forms.DockStyle.Top;
          this.simpleButton_Parametro_Alterar.Location = new System.Drawing.Point(2, 37);
          this.simpleButton_Parametro_Alterar.Name = "simpleButton_Parametro_Alterar";
          this.simpleButton_Parametro_Alterar.Size = new System.Drawing.Size(105, 35);
          this.simpleButton_Parametro_Alterar.TabIndex = 1;
          this.simpleButton_Parametro_Alterar.Text = "Alterar";
          // 
          // simpleButton_Parametro_Novo
          // 
          this.simpleButton_Parametro_Novo.Dock = System.Windows.Forms.DockStyle.Top;
          this.simpleButton_Parametro_Novo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
          this.simpleButton_Parametro_Novo.Location = new System.Drawing.Point(2, 2);
          this.simpleButton_Parametro_Novo.Name = "simpleButton_Parametro_Novo";
          this.simpleButton_Parametro_Novo.Size = new System.Drawing.Size(105, 35);
          this.simpleButton_Parametro_Novo.TabIndex = 0;
          this.simpleButton_Parametro_Novo.Text = "Novo";
          // 
          // checkEdit_SYS_Default
          // 
          this.checkEdit_SYS_Default.Location = new System.Drawing.Point(9, 380);
          this.checkEdit_SYS_Default.Name = "checkEdit_SYS_Default";
          this.checkEdit_SYS_Default.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
          this.checkEdit_SYS_Default.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
          this.checkEdit_SYS_Default.Properties.Appearance.Options.UseFont = true;
          this.checkEdit_SYS_Default.Properties.Appearance.Options.UseForeColor = true;
          this.checkEdit_SYS_Default.Properties.Caption = "SYS DEFAULT: Consulta padrão do sistema, distribuído via CALTARIX UPDATER";
          this.checkEdit_SYS_Default.Size = new System.Drawing.Size(1049, 20);
          this.checkEdit_SYS_Default.StyleController = this.layoutControl_Principal;
          this.checkEdit_SYS_Default.TabIndex = 16;
          // 
          // textEdit_ID_Pivot
          // 
          this.textEdit_ID_Pivot.Location = new System.Drawing.Point(99, 428);
          this.textEdit_ID_Pivot.Name = "textEdit_ID_Pivot";
          this.textEdit_ID_Pivot.Properties.MaxLength = 120;
          this.textEdit_ID_Pivot.Properties.ReadOnly = true;
          this.textEdit_ID_Pivot.Size = new System.Drawing.Size(432, 20);
          this.textEdit_ID_Pivot.StyleController = this.layoutControl_Principal;
          this.textEdit_ID_Pivot.TabIndex = 15;
          // 
          // textEdit_ID_Grid
          // 
          this.textEdit_ID_Grid.Location = new System.Drawing.Point(99, 404);
          this.textEdit_ID_Grid.Name = "textEdit_ID_Grid";
          this.textEdit_ID_Grid.Properties.MaxLength = 120;
          this.textEdit_ID_Grid.Properties.ReadOnly = true;
          this.textEdit_ID_Grid.Size = new System.Drawing.Size(432, 20);
          this.textEdit_ID_Grid.StyleController = this.layoutControl_Principal;
          this.textEdit_ID_Grid.TabIndex = 14;
          // 
          // textEdit_ID
          // 
          this.textEdit_ID.Location = new System.Drawing.Point(602, 6);
          this.textEdit_ID.Name = "textEdit_ID";
          this.textEdit_ID.Properties.MaxLength = 120;
          this.textEdit_ID.Properties.ReadOnly = true;
          this.textEdit_ID.Size = new System.Drawing.Size(459, 20);
          this.textEdit_ID.StyleController = this.layoutControl_Principal;
          this.textEdit_ID.TabIndex = 13;
          // 
          // textEdit_RPT
          // 
          this.textEdit_RPT.Location = new System.Drawing.Point(313, 228);
          this.textEdit_RPT.Name = "textEdit_RPT";
          this.textEdit_RPT.Properties.MaxLength = 120;
          this.textEdit_RPT.Properties.ReadOnly = true;
          this.textEdit_RPT.Size = new System.Drawing.Size(274, 20);
          this.textEdit_RPT.StyleController = this.layoutControl_Principal;
          this.textEdit_RPT.TabIndex = 12;
          // 
          // checkEdit_RPT
          // 
          this.checkEdit_RPT.Location = new System.Drawing.Point(14, 228);
          this.checkEdit_RPT.Name = "checkEdit_RPT";
          this.checkEdit_RPT.Properties.Caption = "Habilitar chamada do Crystal Reports nessa consulta";
          this.checkEdit_RPT.Size = new System.Drawing.Size(295, 20);
          this.checkEdit_RPT.StyleController = this.layoutControl_Principal;
          this.checkEdit_RPT.TabIndex = 11;
          // 
          // evranoTextEditNumero_Qtde_Colunas
          // 
          this.evranoTextEditNumero_Qtde_Colunas.Location = new System.Drawing.Point(487, 204);
          this.evranoTextEditNumero_Qtde_Colunas.Margin = new System.Windows.Forms.Padding(2);
          this.evranoTextEditNumero_Qtde_Colunas.Mascara = "#0";
          this.evranoTextEditNumero_Qtde_Colunas.Name = "evranoTextEditNumero_Qtde_Colunas";
          this.evranoTextEditNumero_Qtde_Colunas.Size = new System.Drawing.Size(100, 20);
          this.evranoTextEditNumero_Qtde_Colunas.TabIndex = 8;
          this.evranoTextEditNumero_Qtde_Colunas.Valor = new decimal(new int[] {
            20,
            0,
            0,
            0});
          // 
          // textEdit_TSQL
          // 
          this.textEdit_TSQL.Location = new System.Drawing.Point(49, 267);
          this.textEdit_TSQL.MenuManager = this.ribbonControl1;
          this.textEdit_TSQL.Name = "textEdit_TSQL";
          this.textEdit_TSQL.Properties.ReadOnly = true;
          this.textEdit_TSQL.Size = new System.Drawing.Size(1006, 20);
          this.textEdit_TSQL.StyleController = this.layoutControl_Principal;
          this.textEdit_TSQL.TabIndex = 4;
          // 
          // textEdit_Titulo
          // 
          this.textEdit_Titulo.Location = new System.Drawing.Point(51, 30);
          this.textEdit_Titulo.Name = "textEdit_Titulo";
          this.textEdit_Titulo.Properties.MaxLength = 120;
          this.textEdit_Titulo.Size = new System.Drawing.Size(1010, 20);
          this.textEdit_Titulo.StyleController = this.layoutControl_Principal;
          this.textEdit_Titulo.TabIndex = 0;
          // 
          // Root
          // 
          this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
          this.Root.GroupBordersVisible = false;
          this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItem18,
            this.emptySpaceItem5});
          this.Root.Name = "Root";
          this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
          this.Root.Size = new System.Drawing.Size(1067, 756);
          this.Root.TextVisible = false;
          // 
          // tabbedControlGroup1
          // 
          this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 48);
          this.tabbedControlGroup1.Name = "tabbedControlGroup1";
          this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
          this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
          this.tabbedControlGroup1.Size = new System.Drawing.Size(1059, 700);
          this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2});
          // 
          // layoutControlGroup1
          // 
          this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
          this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
          this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup4});
          this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
          this.layoutControlGroup1.Name = "layoutControlGroup1";
          this.layoutControlGroup1.Size = new System.Drawing.Size(1053, 660);
          this.layoutControlGroup1.Text = "Stored Procedure";
          // 
          // layoutControlGroup3
          // 
          this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13});
          this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
          this.layoutControlGroup3.Name = "layoutControlGroup3";
          this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
          this.layoutControlGroup3.Size = new System.Drawing.Size(1053, 152);
          this.layoutControlGroup3.Text = "Parâmetros";
          // 
          // layoutControlItem12
          // 
          this.layoutControlItem12.Control = this.panelControl_Parametros_Right;
          this.layoutControlItem12.Location = new System.Drawing.Point(934, 0);
          this.layoutControlItem12.MaxSize = new System.Drawing.Size(113, 125);
          this.layoutControlItem12.MinSize = new System.Drawing.Size(113, 125);
          this.layoutControlItem12.Name = "layoutControlItem12";
          this.layoutControlItem12.Size = new System.Drawing.Size(113, 125);
          this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem12.TextVisible = false;
          // 
          // layoutControlItem13
          // 
          this.layoutControlItem13.Control = this.gridControl_Parametros;
          this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
          this.layoutControlItem13.Name = "layoutControlItem13";
          this.layoutControlItem13.Size = new System.Drawing.Size(934, 125);
          this.layoutControlItem13.TextVisible = false;
          // 
          // layoutControlGroup4
          // 
          this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem14});
          this.layoutControlGroup4.Location = new System.Drawing.Point(0, 152);
          this.layoutControlGroup4.Name = "layoutControlGroup4";
          this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
          this.layoutControlGroup4.Size = new System.Drawing.Size(1053, 508);
          this.layoutControlGroup4.Text = "T-SQL";
          // 
          // layoutControlItem3
          // 
          this.layoutControlItem3.Control = this.textEdit_TSQL;
          this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
          this.layoutControlItem3.Name = "layoutControlItem3";
          this.layoutControlItem3.Size = new System.Drawing.Size(1047, 24);
          this.layoutControlItem3.Text = "EXEC: ";
          this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
          this.layoutControlItem3.TextSize = new System.Drawing.Size(32, 13);
          this.layoutControlItem3.TextToControlDistance = 5;
          // 
          // layoutControlItem4
          // 
          this.layoutControlItem4.Control = this.ribbonControl1;
          this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
          this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 35);
          this.layoutControlItem4.MinSize = new System.Drawing.Size(223, 35);
          this.layoutControlItem4.Name = "layoutControlItem4";
          this.layoutControlItem4.Size = new System.Drawing.Size(1047, 35);
          this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem4.TextVisible = false;
          // 
          // layoutControlItem14
          // 
          this.layoutControlItem14.Control = this.xtraUserControl_TSQL;
          this.layoutControlItem14.Location = new System.Drawing.Point(0, 59);
          this.layoutControlItem14.Name = "layoutControlItem14";
          this.layoutControlItem14.Size = new System.Drawing.Size(1047, 422);
          this.layoutControlItem14.TextVisible = false;
          // 
          // layoutControlGroup2
          // 
          this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
          this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
          this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlGroup7,
            this.layoutControlGroup6,
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.emptySpaceItem6,
            this.layoutControlItem10,
            this.layoutControlGroup8,
            this.layoutControlGroup5,
            this.layoutControlGroup9});
          this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
          this.layoutControlGroup2.Name = "layoutControlGroup2";
          this.layoutControlGroup2.Size = new System.Drawing.Size(1053, 660);
          this.layoutControlGroup2.Text = "Mais Opções";
          // 
          // emptySpaceItem3
          // 
          this.emptySpaceItem3.Location = new System.Drawing.Point(0, 361);
          this.emptySpaceItem3.Name = "emptySpaceItem3";
          this.emptySpaceItem3.Size = new System.Drawing.Size(1053, 299);
          // 
          // layoutControlGroup7
          // 
          this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
          this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
          this.layoutControlGroup7.Name = "layoutControlGroup7";
          this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
          this.layoutControlGroup7.Size = new System.Drawing.Size(587, 87);
          this.layoutControlGroup7.Text = "Descrição";
          // 
          // layoutControlItem2
          // 
          this.layoutControlItem2.Control = this.memoEdit_Observacoes;
          this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
          this.layoutControlItem2.MaxSize = new System.Drawing.Size(581, 0);
          this.layoutControlItem2.MinSize = new System.Drawing.Size(581, 20);
          this.layoutControlItem2.Name = "layoutControlItem2";
          this.layoutControlItem2.Size = new System.Drawing.Size(581, 60);
          this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem2.Text = "Descrição - Observações";
          this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
          this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
          this.layoutControlItem2.TextToControlDistance = 0;
          this.layoutControlItem2.TextVisible = false;
          // 
          // layoutControlGroup6
          // 
          this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem5});
          this.layoutControlGroup6.Location = new System.Drawing.Point(0, 87);
          this.layoutControlGroup6.Name = "layoutControlGroup6";
          this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
          this.layoutControlGroup6.Size = new System.Drawing.Size(587, 79);
          this.layoutControlGroup6.Text = "Geral";
          // 
          // simpleLabelItem1
          // 
          this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
          this.simpleLabelItem1.Name = "simpleLabelItem1";
          this.simpleLabelItem1.Size = new System.Drawing.Size(473, 24);
          this.simpleLabelItem1.Text = "Quantidade de Colunas exibidas por padrão na visualização em Formato de Grid:";
          this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
          this.simpleLabelItem1.TextSize = new System.Drawing.Size(386, 13);
          // 
          // layoutControlItem6
          // 
          this.layoutControlItem6.Control = this.checkEdit_RPT;
          this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
          this.layoutControlItem6.Name = "layoutControlItem6";
          this.layoutControlItem6.Size = new System.Drawing.Size(299, 24);
          this.layoutControlItem6.TextVisible = false;
          // 
          // layoutControlItem7
          // 
          this.layoutControlItem7.Control = this.textEdit_RPT;
          this.layoutControlItem7.Location = new System.Drawing.Point(299, 24);
          this.layoutControlItem7.MinSize = new System.Drawing.Size(54, 24);
          this.layoutControlItem7.Name = "layoutControlItem7";
          this.layoutControlItem7.Size = new System.Drawing.Size(278, 24);
          this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem7.TextVisible = false;
          // 
          // layoutControlItem5
          // 
          this.layoutControlItem5.Control = this.evranoTextEditNumero_Qtde_Colunas;
          this.layoutControlItem5.Location = new System.Drawing.Point(473, 0);
          this.layoutControlItem5.MaxSize = new System.Drawing.Size(104, 0);
          this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 24);
          this.layoutControlItem5.Name = "layoutControlItem5";
          this.layoutControlItem5.Size = new System.Drawing.Size(104, 24);
          this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem5.TextVisible = false;
          // 
          // layoutControlItem11
          // 
          this.layoutControlItem11.Control = this.checkEdit_SYS_Default;
          this.layoutControlItem11.Location = new System.Drawing.Point(0, 289);
          this.layoutControlItem11.Name = "layoutControlItem11";
          this.layoutControlItem11.Size = new System.Drawing.Size(1053, 24);
          this.layoutControlItem11.TextVisible = false;
          // 
          // layoutControlItem9
          // 
          this.layoutControlItem9.Control = this.textEdit_ID_Grid;
          this.layoutControlItem9.Location = new System.Drawing.Point(0, 313);
          this.layoutControlItem9.Name = "layoutControlItem9";
          this.layoutControlItem9.Size = new System.Drawing.Size(526, 24);
          this.layoutControlItem9.Text = "ID Layout Grid:";
          this.layoutControlItem9.TextSize = new System.Drawing.Size(78, 13);
          // 
          // emptySpaceItem6
          // 
          this.emptySpaceItem6.Location = new System.Drawing.Point(526, 313);
          this.emptySpaceItem6.Name = "emptySpaceItem6";
          this.emptySpaceItem6.Size = new System.Drawing.Size(527, 48);
          // 
          // layoutControlItem10
          // 
          this.layoutControlItem10.Control = this.textEdit_ID_Pivot;
          this.layoutControlItem10.Location = new System.Drawing.Point(0, 337);
          this.layoutControlItem10.Name = "layoutControlItem10";
          this.layoutControlItem10.Size = new System.Drawing.Size(526, 24);
          this.layoutControlItem10.Text = "ID Layout Pivot:";
          this.layoutControlItem10.TextSize = new System.Drawing.Size(78, 13);
          // 
          // layoutControlGroup8
          // 
          this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem21});
          this.layoutControlGroup8.Location = new System.Drawing.Point(587, 105);
          this.layoutControlGroup8.Name = "layoutControlGroup8";
          this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
          this.layoutControlGroup8.Size = new System.Drawing.Size(466, 184);
          this.layoutControlGroup8.Text = "Fórmulas de Preenchimento (Mala Direta)";
          // 
          // layoutControlItem19
          // 
          this.layoutControlItem19.Control = this.gridControl_Formulas;
          this.layoutControlItem19.Location = new System.Drawing.Point(0, 52);
          this.layoutControlItem19.Name = "layoutControlItem19";
          this.layoutControlItem19.Size = new System.Drawing.Size(460, 105);
          this.layoutControlItem19.TextVisible = false;
          // 
          // layoutControlItem21
          // 
          this.layoutControlItem21.Control = this.caltarixPainelMensagem1;
          this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
          this.layoutControlItem21.MaxSize = new System.Drawing.Size(0, 52);
          this.layoutControlItem21.MinSize = new System.Drawing.Size(104, 52);
          this.layoutControlItem21.Name = "layoutControlItem21";
          this.layoutControlItem21.Size = new System.Drawing.Size(460, 52);
          this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem21.TextVisible = false;
          // 
          // layoutControlGroup5
          // 
          this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17});
          this.layoutControlGroup5.Location = new System.Drawing.Point(587, 0);
          this.layoutControlGroup5.Name = "layoutControlGroup5";
          this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
          this.layoutControlGroup5.Size = new System.Drawing.Size(466, 105);
          this.layoutControlGroup5.Text = "Mala Direta - Fonte de Dados para disparo de emails";
          // 
          // layoutControlItem15
          // 
          this.layoutControlItem15.Control = this.checkEdit_Mala_Direta;
          this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
          this.layoutControlItem15.Name = "layoutControlItem15";
          this.layoutControlItem15.Size = new System.Drawing.Size(454, 24);
          this.layoutControlItem15.TextVisible = false;
          // 
          // layoutControlItem16
          // 
          this.layoutControlItem16.Control = this.caltarixFiltro_Email_Conta_searchLookUpEdit;
          this.layoutControlItem16.Enabled = false;
          this.layoutControlItem16.Location = new System.Drawing.Point(0, 24);
          this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 24);
          this.layoutControlItem16.MinSize = new System.Drawing.Size(184, 24);
          this.layoutControlItem16.Name = "layoutControlItem16";
          this.layoutControlItem16.Size = new System.Drawing.Size(454, 24);
          this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem16.Text = "Conta de Email:";
          this.layoutControlItem16.TextSize = new System.Drawing.Size(78, 13);
          // 
          // layoutControlItem17
          // 
          this.layoutControlItem17.Control = this.caltarixFiltro_Email_Template_searchLookUpEdit;
          this.layoutControlItem17.Enabled = false;
          this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
          this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 24);
          this.layoutControlItem17.MinSize = new System.Drawing.Size(191, 24);
          this.layoutControlItem17.Name = "layoutControlItem17";
          this.layoutControlItem17.Size = new System.Drawing.Size(454, 24);
          this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem17.Text = "Template:";
          this.layoutControlItem17.TextSize = new System.Drawing.Size(78, 13);
          // 
          // layoutControlGroup9
          // 
          this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.emptySpaceItem1,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem27});
          this.layoutControlGroup9.Location = new System.Drawing.Point(0, 166);
          this.layoutControlGroup9.Name = "layoutControlGroup9";
          this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
          this.layoutControlGroup9.Size = new System.Drawing.Size(587, 123);
          this.layoutControlGroup9.Text = "Aparência e Exibição";
          // 
          // layoutControlItem20
          // 
          this.layoutControlItem20.Control = this.checkEdit_Aparencia_Autofiltro;
          this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
          this.layoutControlItem20.Name = "layoutControlItem20";
          this.layoutControlItem20.Size = new System.Drawing.Size(195, 24);
          this.layoutControlItem20.TextVisible = false;
          // 
          // layoutControlItem22
          // 
          this.layoutControlItem22.Control = this.checkEdit_Aparencia_PainelBusca;
          this.layoutControlItem22.Location = new System.Drawing.Point(195, 0);
          this.layoutControlItem22.Name = "layoutControlItem22";
          this.layoutControlItem22.Size = new System.Drawing.Size(185, 24);
          this.layoutControlItem22.TextVisible = false;
          // 
          // layoutControlItem23
          // 
          this.layoutControlItem23.Control = this.checkEdit_Aparencia_PainelGrupo;
          this.layoutControlItem23.Location = new System.Drawing.Point(380, 0);
          this.layoutControlItem23.Name = "layoutControlItem23";
          this.layoutControlItem23.Size = new System.Drawing.Size(197, 24);
          this.layoutControlItem23.TextVisible = false;
          // 
          // emptySpaceItem1
          // 
          this.emptySpaceItem1.Location = new System.Drawing.Point(0, 72);
          this.emptySpaceItem1.Name = "emptySpaceItem1";
          this.emptySpaceItem1.Size = new System.Drawing.Size(577, 20);
          // 
          // layoutControlItem24
          // 
          this.layoutControlItem24.Control = this.checkEdit_Aparencia_LinhasVerticais;
          this.layoutControlItem24.Location = new System.Drawing.Point(0, 24);
          this.layoutControlItem24.Name = "layoutControlItem24";
          this.layoutControlItem24.Size = new System.Drawing.Size(195, 24);
          this.layoutControlItem24.TextVisible = false;
          // 
          // layoutControlItem25
          // 
          this.layoutControlItem25.Control = this.checkEdit_Aparencia_LinhasHorizontais;
          this.layoutControlItem25.Location = new System.Drawing.Point(195, 24);
          this.layoutControlItem25.Name = "layoutControlItem25";
          this.layoutControlItem25.Size = new System.Drawing.Size(185, 24);
          this.layoutControlItem25.TextVisible = false;
          // 
          // layoutControlItem26
          // 
          this.layoutControlItem26.Control = this.checkEdit_Aparencia_Zebrar;
          this.layoutControlItem26.Location = new System.Drawing.Point(380, 24);
          this.layoutControlItem26.Name = "layoutControlItem26";
          this.layoutControlItem26.Size = new System.Drawing.Size(197, 24);
          this.layoutControlItem26.TextVisible = false;
          // 
          // layoutControlItem27
          // 
          this.layoutControlItem27.Control = this.checkEdit_Aparencia_LarguraAutomatica;
          this.layoutControlItem27.Location = new System.Drawing.Point(0, 48);
          this.layoutControlItem27.Name = "layoutControlItem27";
          this.layoutControlItem27.Size = new System.Drawing.Size(577, 24);
          this.layoutControlItem27.TextVisible = false;
          // 
          // layoutControlItem1
          // 
          this.layoutControlItem1.Control = this.textEdit_Titulo;
          this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
          this.layoutControlItem1.Name = "layoutControlItem1";
          this.layoutControlItem1.Size = new System.Drawing.Size(1059, 24);
          this.layoutControlItem1.Text = "Título:";
          this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
          this.layoutControlItem1.TextSize = new System.Drawing.Size(40, 13);
          this.layoutControlItem1.TextToControlDistance = 5;
          // 
          // layoutControlItem8
          // 
          this.layoutControlItem8.Control = this.textEdit_ID;
          this.layoutControlItem8.Location = new System.Drawing.Point(576, 0);
          this.layoutControlItem8.MaxSize = new System.Drawing.Size(483, 24);
          this.layoutControlItem8.MinSize = new System.Drawing.Size(483, 24);
          this.layoutControlItem8.Name = "layoutControlItem8";
          this.layoutControlItem8.Size = new System.Drawing.Size(483, 24);
          this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem8.Text = "ID:";
          this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
          this.layoutControlItem8.TextSize = new System.Drawing.Size(15, 13);
          this.layoutControlItem8.TextToControlDistance = 5;
          // 
          // layoutControlItem18
          // 
          this.layoutControlItem18.Control = this.textEdit_Codigo;
          this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
          this.layoutControlItem18.MaxSize = new System.Drawing.Size(188, 24);
          this.layoutControlItem18.MinSize = new System.Drawing.Size(188, 24);
          this.layoutControlItem18.Name = "layoutControlItem18";
          this.layoutControlItem18.Size = new System.Drawing.Size(188, 24);
          this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
          this.layoutControlItem18.Text = "Código:";
          this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
          this.layoutControlItem18.TextSize = new System.Drawing.Size(40, 13);
          this.layoutControlItem18.TextToControlDistance = 5;
          // 
          // emptySpaceItem5
          // 
          this.emptySpaceItem5.Location = new System.Drawing.Point(188, 0);
          this.emptySpaceItem5.Name = "emptySpaceItem5";
          this.emptySpaceItem5.Size = new System.Drawing.Size(388, 24);
          // 
          // caltarixValidacao
          // 
          this.caltarixValidacao.CALTARIX_ParentForm = null;
          // 
          // frmDocumento_SQL_Editor
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(1067, 756);
          this.Controls.Add(this.layoutControl_Principal);
          this.Name = "frmDocumento_SQL_Editor";
          this.Text = "T-SQL Editor";
          this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
          ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
          this.layoutControl_Principal.ResumeLayout(false);
          this.layoutControl_Principal.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_LarguraAutomatica.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_Zebrar.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_LinhasHorizontais.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_LinhasVerticais.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_PainelGrupo.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_PainelBusca.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Aparencia_Autofiltro.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridControl_Formulas)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView_Formulas)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Mala_Direta.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parametros)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.gridView_Parametros)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Tipo)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.panelControl_Parametros_Right)).EndInit();
          this.panelControl_Parametros_Right.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SYS_Default.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Pivot.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID_Grid.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_RPT.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RPT.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_TSQL.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titulo.Properties)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
          this.ResumeLayout(false);

      }
  }  
