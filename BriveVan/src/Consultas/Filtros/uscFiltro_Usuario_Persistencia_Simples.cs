/*
 * A user filter control that wraps a simple persistence field and a simple search over the
 * CALTARIX_User table, limited to rows with cuse_stat = 0. Pressing F3 or Enter in the field
 * raises Procurar, which opens a connection, resolves a user, and writes key, code and name back
 * into the event arguments. F3 opens the search and takes the first key found, while Enter looks
 * the user up by the typed code. The Usuario property builds a user object from the stored primary
 * key alone.
 */
using CALTARIX.Winforms.Componentes;

namespace BriveVan.Consultas.Filtros
{
   using System;
   using System.Windows.Forms;

   public partial class uscFiltro_Usuario_Persistencia_Simples : UserControl
   {
      public CALTARIXPersistencia_Simples Controle_Persistencia_Simples
      {
         get
         {
            return this.evranoPesistencia_Simples_Usuario;
         }
      }

      [System.ComponentModel.Browsable(false)]
      public Objetos.clsUsuario Usuario
      {
         get
         {
            // An empty primary key means no user is loaded, so the getter returns null; it also
            // returns null in design mode.
            if (this.evranoPesistencia_Simples_Usuario.CALTARIX_Chave_Primaria == String.Empty)
               return null;

            if (!this.DesignMode)
            {
               Objetos.clsUsuario clsUsuario = new Objetos.clsUsuario();
               clsUsuario.ID = this.evranoPesistencia_Simples_Usuario.CALTARIX_Chave_Primaria;
               return clsUsuario;
            }
            else
               return null;
         }
         set
         {
            // Null clears the field by loading empty code, name and key.
            if (value == null)
               this.evranoPesistencia_Simples_Usuario.Carregar(String.Empty, String.Empty, String.Empty);
            else
               this.evranoPesistencia_Simples_Usuario.Carregar(value.Codigo, value.Nome, value.ID);
         }
      }

      public bool Carregado
      {
         get
         {
            return this.evranoPesistencia_Simples_Usuario.CALTARIX_Carregado;
         }
      }

      public uscFiltro_Usuario_Persistencia_Simples()
      {
         this.InitializeComponent();
      }

      private void uscFiltro_Fornecedor_Persistencia_Simples_Load(object sender, EventArgs e)
      {
         // The search handler is attached in Load, so lookups only work after the control has
         // loaded.
         this.evranoPesistencia_Simples_Usuario.Procurar += new EventHandler<CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs>(this.evranoPesistencia_Simples_Funcionario_Procurar);

         this.Inicializar_Componentes();
      }

      private void evranoPesistencia_Simples_Funcionario_Procurar(object sender, CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs e)
      {
         CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

         Objetos.clsUsuario clsUsuario = new Objetos.clsUsuario(objConexao);

         // F3 opens the search grid. If a row is chosen, its first located key becomes the user ID
         // for the load below.
         if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
         {
            if (evranoBuscaSimples_Usuario.Buscar(objConexao))
            {
               clsUsuario.ID = evranoBuscaSimples_Usuario.CALTARIX_Chaves_Localizadas[0];
            }   
         }
         else if (e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
         {
            // Enter looks the user up by the typed code and fills the event arguments directly
            // when it is found.
            clsUsuario.Codigo = e.Codigo;

            try
            {
               if (clsUsuario.Carregar_Por_Codigo())
               {
                  e.Chave_Primaria = clsUsuario.ID;

                  e.Codigo = clsUsuario.Codigo;

                  e.Descricao = clsUsuario.Nome;
               }
            }
            catch
            {
               throw;
            }
         }

         // *** Carregar ***
         if(clsUsuario.ID!=String.Empty)
         {
            // Runs whenever either branch left a non-empty ID and reloads the full record, so on
            // Enter the fields may be written twice.
            try
            {
               if (clsUsuario.Carregar())
               {
                  e.Chave_Primaria = clsUsuario.ID;

                  e.Codigo = clsUsuario.Codigo;

                  e.Descricao = clsUsuario.Nome;
               }
            }
            catch
            {
               throw;
            }
         }

         objConexao.Fechar();
      }

      /// <summary>
      /// Turns off auto-tab, overriding the designer's true, so focus waits for a valid value. It
      /// also defines the code and name columns shown in the F3 search grid.
      /// </summary>
      private void Inicializar_Componentes()
      {
         // *** Sempre esperar que o valor fique válido.
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Auto_Tab = false;

         // *** Colunas da busca ***
         this.evranoBuscaSimples_Usuario.Adicionar_Coluna("cuse_code", "Código");
         this.evranoBuscaSimples_Usuario.Adicionar_Coluna("cuse_desc", "Nome");
      }

      public void Limpar()
      {
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Limpar();
      }

   }
}
