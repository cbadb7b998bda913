/*
 * Edit form for a record with a code, a description and notes, coordinated by an EVRANOCadastro
 * component that is tied to the ribbon and to the code box. The component raises search, load,
 * code-validation, save, delete and next-code events, and the handlers here answer each through
 * e.Sucesso. Each handler builds a fresh clsAreas_Fabris from the current session and connection
 * string. The component's Chave holds the loaded record's ID, which loading sets and which
 * validation and saving read.
 */
#region using

using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALTARIX.Winforms;
using CALTARIX;
using DevExpress.XtraEditors.Controls;
using CALTARIX.Winforms.Componentes;

#endregion

namespace BriveVan.Cadastros.Qualidade
{
  public partial class frmCad_Areas_Fabris : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    public frmCad_Areas_Fabris()
    {
      InitializeComponent();
    }
    
    /// <summary>
    /// Handlers are attached here rather than in the designer, so no component event is handled
    /// before Load runs.
    /// </summary>
    private void frmCad_Causas_Defeito_Load(object sender, EventArgs e)
    {
      evranoCadastro_Area.ProximoCodigo += evranoCadastro_Area_ProximoCodigo;
      evranoCadastro_Area.Salvar += evranoCadastro_Area_Salvar;
      evranoCadastro_Area.Excluir += evranoCadastro_Area_Excluir;
      evranoCadastro_Area.Validar_Codigo += evranoCadastro_Area_Validar_Codigo;
      evranoCadastro_Area.Buscar += evranoCadastro1_Buscar;
      evranoCadastro_Area.Carregar += evranoCadastro_Area_Carregar;
      Inicializar_Componentes();
    }

    #region Eventos do EVRANOCadastro (Principal)

    private void evranoCadastro1_Buscar(object sender, EVRANOCadastro_BuscarEventArgs e)
    {
      CALTARIX.ConexaoSqlClient ACon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

      // A code-typed search reports success without querying and leaves Chave_Buscada unchanged.
      if (e.Origem_Disparo == EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Via_Codigo)
      {
        e.Sucesso = true;
      }
      else
      {
        if (evranoBuscaSimples_Cadastro.Buscar(ACon))
        {
          // Only the first located key is used; any further keys are ignored.
          e.Chave_Buscada = evranoBuscaSimples_Cadastro.CALTARIX_Chaves_Localizadas[0];
          e.Sucesso = true;
        }
        else
        {
          e.Sucesso = false;
        }
      }
    }

    private void evranoCadastro_Area_Carregar(object sender, EVRANOCadastro_CarregarEventArgs e)
    {
      clsAreas_Fabris area;
      area = new clsAreas_Fabris(Util.Sessao.Sessao_Atual,
                                       Util.Logon.String_Conexao);
      area.Codigo = e.Chave_Buscada;

      if (area.Carregar_Por_Codigo())
      {
        textEdit_Codigo.Text = area.Codigo;
        textEdit_Defeito.Text = area.Descricao;
        memoEdit_Observacoes.Text = area.Observacoes;
        // Storing the ID in Chave lets later validation and saving know which record is being
        // edited.
        evranoCadastro_Area.Chave = area.ID;
        e.Sucesso = true;
      }
      else
      {
        e.Sucesso = false;
      }
      area = null;
    }

    private void evranoCadastro_Area_Validar_Codigo(object sender, EVRANOCadastro_AcaoEventArgs e)
    {
      clsAreas_Fabris area;

      area = new clsAreas_Fabris(Util.Sessao.Sessao_Atual,
                                       Util.Logon.String_Conexao);
      area.Codigo = textEdit_Codigo.Text;
      // A code passes when no record has it, or when the record that has it is the one in Chave;
      // typing another record's code while editing this one fails.
      e.Sucesso = true;

      if (area.Carregar_Por_Codigo())
        if (area.ID != evranoCadastro_Area.Chave)
          e.Sucesso = false;

      area = null;
    }

    private void evranoCadastro_Area_Excluir(object sender, EVRANOCadastro_AcaoEventArgs e)
    {
      e.Sucesso = false;
    }

    private void evranoCadastro_Area_Salvar(object sender, EVRANOCadastro_AcaoEventArgs e)
    {
      clsAreas_Fabris area;

      area = new clsAreas_Fabris(Util.Sessao.Sessao_Atual,
                                       Util.Logon.String_Conexao);
      area.ID = evranoCadastro_Area.Chave;
      area.Codigo = textEdit_Codigo.Text;
      area.Descricao = textEdit_Defeito.Text;
      area.Observacoes = memoEdit_Observacoes.Text;

      // Any exception from Salvar is swallowed and reported only as failure; on success Chave
      // takes area.ID so later checks compare against it.
      try
      {
        area.Salvar();
        evranoCadastro_Area.Chave = area.ID;
        e.Sucesso = true;
      }
      catch
      {
        e.Sucesso = false;
      }
    }

    private void evranoCadastro_Area_ProximoCodigo(object sender, EVRANOCadastro_ProximoCodigoEventArgs e)
    {
      // A code is suggested only when the box is blank, so a typed code is never overwritten;
      // otherwise Proximo_Codigo is left untouched.
      if (string.IsNullOrWhiteSpace(textEdit_Codigo.Text))
      {
        clsAreas_Fabris area = new clsAreas_Fabris(Util.Sessao.Sessao_Atual,
                                       Util.Logon.String_Conexao);
        e.Proximo_Codigo = area.Pegar_Proximo_Codigo();
        area = null;
      }
    }

    #endregion

    private void Inicializar_Componentes()
    {
      // These columns match the key and filter fields set on the search component in the designer.
      evranoBuscaSimples_Cadastro.Adicionar_Coluna("arfab_codigo", "Código");
      evranoBuscaSimples_Cadastro.Adicionar_Coluna("arfab_descricao", "Área Fabril");
    }
  }
}
