using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.CALTARIXPersistencia;

namespace BriveVan.Componentes.Filtros
{
  /// <summary>
  /// Controle para exibir a característica de projeto em filtros
  /// </summary>
  public class CALTARIXFiltro_Projeto_Persistencia_Single : UserControl
  {
    // Objeto backing para persistencia
    private clsProjeto myProjeto;

    // Controle interno de persistência
    private CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Projeto;

    // Componentes do designer
    private IContainer components = null;

    /// <summary>
    /// Controle CALTARIX_PersistenciaSingle
    /// </summary>
    public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single
    { 
      // Callers can use this to reach the inner control directly.
      get { return this.CALTARIXPersistencia_Single_Projeto; }
    }

    /// <summary>
    /// Vende diretamente o projeto associado ao filtro
    /// </summary>
    [Browsable(false)]
    public clsProjeto CALTARIX_Projeto
    { 
      // The inner control's primary key decides whether a project is loaded. An empty key returns
      // null even if myProjeto still holds an object.
      get
      {
        // Se está em tempo de desing retornar null
        if (DesignTimeHelper.IsInDesignMode(this) == true)
          return null;
        // Se não estiver carregado, retornar null
        else if (this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Chave_Primaria == "")
          return null;
        // Senão retornar o que tem aqui
        else
          return this.myProjeto;
      }
      set
      {
        // Se está em tempo de desing retornar
        if (DesignTimeHelper.IsInDesignMode(this) == true)
          return;
        // Se não, o usuário pode passar valor nulo
        else if (value == null)
        {
          this.myProjeto = null;
          // A null value empties code, description and key, which also makes the getter return
          // null.
          this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Carregar("", "", "");
        }
        // Se o usuário passou um valor válido
        else
        {
          //Cria a conexão aqui pois se usasse o atributo da classe em NEW estaria criando sempre que o controle cria o componente, e isso demora
          CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
          // A fresh object is loaded from the database by value.ID, so the caller's instance is
          // never kept.
          this.myProjeto = new clsProjeto(GlobalUtil.Sessao.Sessao_Atual,objConexao);
          this.myProjeto.ID = value.ID;
          if (this.myProjeto.Carregar() == true)
          {
            // Cliente is read while the connection is still open, so the description data is
            // filled before Fechar. The object is then detached from the closed connection.
            var projCliente = this.myProjeto.Cliente; //Para popular a descrição do projeto
            objConexao.Fechar();
            this.myProjeto.Conexao = null;
            // The project ID serves as both the visible code and the primary key.
            this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Carregar(this.myProjeto.ID, this.myProjeto.Nome, this.myProjeto.ID);
          }
          else
          {
            objConexao.Fechar();
            this.myProjeto = null;
            this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Limpar();
          }
        }
      }
    }

    /// <summary>
    /// Retorna se o controle foi carregado ou não
    /// </summary>
    public Boolean CALTARIX_Carregado
    { 
      get
      {
        return this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Carregado;
      }
    }

    /// <summary>
    /// Indica se o controle está em modo somente leitura
    /// </summary>
    public Boolean CALTARIX_ReadOnly
    {
      get
      {
        return this.CALTARIXPersistencia_Single_Projeto.CALTARIX_ReadOnly;
      }
      set
      {
        this.CALTARIXPersistencia_Single_Projeto.CALTARIX_ReadOnly = value;
      }
    }

    /// <summary>
		/// Construtor padrão
		/// </summary>
		public CALTARIXFiltro_Projeto_Persistencia_Single()
    {
      this.InitializeComponent();
      this.Inicializar_Componentes();
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Permitir_F3 = true;
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Procurar += CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar;
      // When the inner control unloads, the cached project is dropped as well, so the two stay in
      // step.
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Descarregar += (s, e) =>
      {
        this.myProjeto = null;
      };
    }

    /// <summary>
    /// Procurar evento
    /// </summary>
    private void CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
    {
      // ENTER uses the typed code. F3 takes only the ID from the dialog's pick and reloads the
      // project below.
      String strCodigo = String.Empty;
      if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
      {
        strCodigo = e.Codigo;
      }
      else if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
      {
        if (new CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Buscar_Projeto(out clsProjeto objProjeto))
        {
          if (objProjeto is null == false) strCodigo = objProjeto.ID;
        }
      }
      //Tenta resgatar o projeto do dbs
      if (strCodigo.IsNullOrWhiteSpace() == false)
      {
        CALTARIX.ConexaoSqlClient objConexao = null;
        try
        {
          // Criar conexão de banco de dados
          objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

          // Criar objeto
          this.myProjeto = new clsProjeto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
          this.myProjeto.ID = strCodigo;
          if (this.myProjeto.Carregar() == true)
          {
            // Inibir caso o Parâmetro global de vinculação de validar permita
            if (Convert.ToBoolean(Convert.ToInt32(clsParametro.Pegar(objConexao, "ERP_PROJ_VINC_CONC_BLOQ", "0").Valor)) && this.myProjeto.Data_Conclusao != DateTime.MinValue)
            {
              // This runs when ERP_PROJ_VINC_CONC_BLOQ is nonzero and the project has a completion
              // date other than DateTime.MinValue. The parameter defaults to "0", which means not
              // blocked; a non-integer value throws and is handled by the catch.
              GlobalUtil.Mensagem.Exibir_Aviso("Este projeto (ID " + this.myProjeto.ID + ") existe mas encontra-se concluído, não sendo permitida a vinculação conforme as configurações atuais (parâmetro ERP_PROJ_VINC_CONC_BLOQ)");
              this.myProjeto = null;
            }
            else // Depurar o cliente para evitar erros posteriores
            {
              // This must run before the finally block closes the connection.
              var projCliente = this.myProjeto.Cliente; //Para popular a descrição do projeto
            }
          }
          else
          {
            this.myProjeto = null;
          }
        }
        catch (Exception ex)
        {
          this.myProjeto = null;
          // Any failure is reported and the project is dropped, so the control is cleared below.
          GlobalUtil.Erros.Processar_Erro(ex);
        }
        finally
        {
          if (objConexao is null == false)
          {
            // The connection can still be null if its constructor failed, and it is closed only if
            // it is open.
            if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
          }
        }
      }
      // Se resgatou o projeto do dbs, tem que ser exibida a descrição
      if (this.myProjeto is null == false)
      {
        // If no code was obtained, for example when F3 is cancelled, myProjeto still holds the
        // previous project, and its values are written back here.
        e.Chave_Primaria = this.myProjeto.ID;
        e.Codigo = this.myProjeto.ID;
        e.Descricao = this.myProjeto.Nome;
      }
      // Se não, limpar
      else
      {
        this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Limpar();
      }
    }


    #region Métodos
    #region Métodos Privados

    /// <summary>
    /// Inicializar propriedades do controle
    /// </summary>
    private void Inicializar_Componentes()
    {
      // This overrides the designer's CALTARIX_Auto_Tab = true, so it must run after
      // InitializeComponent.
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Auto_Tab = false;
    }

    #endregion Métodos Privados
    #region Métodos Públicos

    /// <summary>
    /// Método para limpar os campos do filtro
    /// </summary>
    public void Limpar()
    {
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Limpar();
    }

    #endregion Métodos Públicos

    #region Designer

    /// <summary>
    /// Liberar os recursos utilizados
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Inicializar os componentes do designer
    /// </summary>
    private void InitializeComponent()
    {
      this.CALTARIXPersistencia_Single_Projeto = new CALTARIXPersistencia_Single();
      this.SuspendLayout();
      // 
      // CALTARIXPersistencia_Single_Projeto
      // 
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Auto_Tab = true;
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Chave_Primaria = "";
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Codigo = "";
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Codigo_MaxLength = 10;
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Codigo_Size = 11;
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Completar_Zeros = true;
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Descricao = "";
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_Permitir_F3 = true;
      this.CALTARIXPersistencia_Single_Projeto.CALTARIX_ReadOnly = false;
      this.CALTARIXPersistencia_Single_Projeto.Dock = DockStyle.Fill;
      this.CALTARIXPersistencia_Single_Projeto.Location = new Point(0, 0);
      this.CALTARIXPersistencia_Single_Projeto.Name = "CALTARIXPersistencia_Single_Projeto";
      this.CALTARIXPersistencia_Single_Projeto.Size = new Size(558, 25);
      this.CALTARIXPersistencia_Single_Projeto.TabIndex = 0;
      // 
      // CALTARIXFiltro_Projeto_Persistencia_Single
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.CALTARIXPersistencia_Single_Projeto);
      this.Name = "CALTARIXFiltro_Projeto_Persistencia_Single";
      this.Size = new Size(558, 25);
      this.ResumeLayout(false);
    }

    #endregion Designer
    #endregion Métodos
  }
}
