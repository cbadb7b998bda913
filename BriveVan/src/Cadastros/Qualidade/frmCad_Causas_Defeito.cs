/*
 * Maintains defect-cause records through the EVRANOCadastro component, which raises events for
 * searching, loading, validating, saving, deleting and proposing a code. The handlers here answer
 * those events by reading or filling the three editors and reporting the outcome through
 * e.Sucesso. Every handler except Excluir opens its own connection from Logon.String_Conexao and
 * closes it in a finally block. ProximoCodigo opens one only when the code field is blank.
 * Persistence and lookups go through clsCausas_Defeito, while the component's Chave carries the
 * record ID from one event to the next.
 */
using static BriveVan.Util;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Data;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Qualidade
{
   public partial class frmCad_Causas_Defeito : DevExpress.XtraBars.Ribbon.RibbonForm
   {
      public frmCad_Causas_Defeito()
      {
         InitializeComponent();
      }

      private void frmCad_Causas_Defeito_Load(object sender, EventArgs e)
      {
         // Handlers are attached on Load rather than in the constructor, so any event the
         // component raises before the form loads reaches no handler here.
         this.evranoCadastro1.ProximoCodigo += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_ProximoCodigoEventArgs>(this.evranoCadastro1_ProximoCodigo);
         this.evranoCadastro1.Salvar += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_AcaoEventArgs>(this.evranoCadastro1_Salvar);
         this.evranoCadastro1.Excluir += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_AcaoEventArgs>(this.evranoCadastro1_Excluir);
         this.evranoCadastro1.Validar_Codigo += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_AcaoEventArgs>(this.evranoCadastro1_Validar_Codigo);
         this.evranoCadastro1.Buscar += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_BuscarEventArgs>(this.evranoCadastro1_Buscar);
         this.evranoCadastro1.Carregar += new EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_CarregarEventArgs>(this.evranoCadastro1_Carregar);
         
         Inicializar_Componentes();
      }

      private void evranoCadastro1_Buscar(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_BuscarEventArgs e)
      {
         CALTARIX.ConexaoSqlClient ob_conn = null;

         try
         {
            ob_conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            // A search started from the code field succeeds at once and leaves Chave_Buscada as
            // the component set it, so Carregar then looks up that code.
            if (e.Origem_Disparo == CALTARIX.Winforms.Componentes.EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca.Via_Codigo)
            {
               e.Sucesso = true;
               return;
            }

            if (evranoBuscaSimples_Cadastro.Buscar(ob_conn))
            {
               // A successful search dialog yields at least one located key, and only the first is
               // passed on to Carregar.
               e.Chave_Buscada = evranoBuscaSimples_Cadastro.CALTARIX_Chaves_Localizadas[0];
               e.Sucesso = true;
            }
            else
               e.Sucesso = false;
         }
         finally
         {
            // The connection is closed only if it reached the open state, so a failure inside the
            // constructor does not lead to a second error here.
            if (ob_conn != null && ob_conn.Estado_Conexao == ConnectionState.Open)
               ob_conn.Fechar();
         }
      }

      private void evranoCadastro1_Carregar(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_CarregarEventArgs e)
      {
         CALTARIX.ConexaoSqlClient ob_conn = null;
         try
         {
            ob_conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            clsCausas_Defeito ob_consulta = new clsCausas_Defeito(Sessao.Sessao_Atual, ob_conn);
            ob_consulta.Codigo = e.Chave_Buscada;

            if (ob_consulta.Carregar_Por_Codigo())
            {
               textEdit_Codigo.Text = ob_consulta.Codigo;
               textEdit_Defeito.Text = ob_consulta.Descricao;
               memoEdit_Observacoes.Text = ob_consulta.Observacoes;

               // Chave stores the record's ID, not its visible code; Validar_Codigo and Salvar
               // both read it back from here.
               this.evranoCadastro1.Chave = ob_consulta.ID;

               e.Sucesso = true;
            }
            else
               e.Sucesso = false;

            ob_consulta = null;
         }
         finally
         {
            if (ob_conn != null && ob_conn.Estado_Conexao == ConnectionState.Open)
               ob_conn.Fechar_e_Rollback();
         }
      }

      private void evranoCadastro1_Validar_Codigo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_AcaoEventArgs e)
      {
         CALTARIX.ConexaoSqlClient ob_conn = null;
         try
         {
            ob_conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            clsCausas_Defeito ob_consulta = new clsCausas_Defeito(Sessao.Sessao_Atual, ob_conn);
            ob_consulta.Codigo = textEdit_Codigo.Text;

            // The code is accepted by default and rejected only when it already belongs to another
            // record. For example, when editing ID 7, a code stored under ID 9 fails, a code
            // stored under ID 7 passes, and an unused code passes.
            e.Sucesso = true;
            if (ob_consulta.Carregar_Por_Codigo())
            {
               if (ob_consulta.ID != this.evranoCadastro1.Chave)
                  e.Sucesso = false;
            }

            ob_consulta = null;
         }
         finally
         {
            if (ob_conn != null && ob_conn.Estado_Conexao == ConnectionState.Open)
               ob_conn.Fechar_e_Rollback();
         }
      }

      private void evranoCadastro1_Excluir(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_AcaoEventArgs e)
      {
         // Deletion is always refused, and no database access happens.
         e.Sucesso = false;
      }

      private void evranoCadastro1_Salvar(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_AcaoEventArgs e)
      {
         CALTARIX.ConexaoSqlClient ob_conn = null;
         try
         {
            ob_conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            clsCausas_Defeito ob_obj = new clsCausas_Defeito(Sessao.Sessao_Atual, ob_conn);
            // The current Chave goes into the object before saving, and the ID returned afterwards
            // is written back so later validations compare against this record.
            ob_obj.ID = this.evranoCadastro1.Chave;
            ob_obj.Codigo = textEdit_Codigo.Text;
            ob_obj.Descricao = textEdit_Defeito.Text;
            ob_obj.Observacoes = memoEdit_Observacoes.Text;

            try
            {
               ob_obj.Salvar();
               this.evranoCadastro1.Chave = ob_obj.ID;
               e.Sucesso = true;
            }
            catch
            {
               e.Sucesso = false;
            }
         }
         finally
         {
            if (ob_conn != null && ob_conn.Estado_Conexao == ConnectionState.Open)
               ob_conn.Fechar_e_Rollback();
         }
      }

      private void evranoCadastro1_ProximoCodigo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_ProximoCodigoEventArgs e)
      {
         // A next code is proposed only when the field is blank, so a code the user has already
         // typed is kept and Proximo_Codigo stays unset.
         if (String.IsNullOrWhiteSpace(textEdit_Codigo.Text))
         {
            CALTARIX.ConexaoSqlClient ob_conn = null;
            try
            {
               ob_conn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
               
               clsCausas_Defeito ob_consulta = new clsCausas_Defeito(Sessao.Sessao_Atual, ob_conn);

               e.Proximo_Codigo = ob_consulta.Pegar_Proximo_Codigo();

               ob_consulta = null;
            }
            finally
            {
               if (ob_conn != null && ob_conn.Estado_Conexao == ConnectionState.Open)
                  ob_conn.Fechar_e_Rollback();
            }

         }
      }

      private void Inicializar_Componentes()
      {
         // These column names match the key and filter fields set on the search component in the
         // designer.
         evranoBuscaSimples_Cadastro.Adicionar_Coluna("cadef_codigo", "Código");
         evranoBuscaSimples_Cadastro.Adicionar_Coluna("cadef_descricao", "Área Fabril");
      }
   }
}
