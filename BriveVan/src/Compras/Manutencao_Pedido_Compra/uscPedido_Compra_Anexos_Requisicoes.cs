/*
 * Lists files attached to a purchase order as a download-only list, or shows a message panel when
 * no attachment repository can be resolved. Carregar reads a parameter holding a repository ID,
 * resolves it through clsRepositorio_Local to a drive path, and only when that yields a path does
 * it swap the message for the list. The file entries come from a stored procedure filtered by the
 * order's key, one entry per returned row. CALTARIX_Trabalho_Iniciar and
 * CALTARIX_Trabalho_Descansar bracket the whole load.
 */
using System;
using System.Data;
using System.Windows.Forms;

using static CALTARIX.Winforms.Util;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using BriveVan.Negocios.Compras.Pedido_Compra;
using CALTARIX.Extensions;
using CALTARIX;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
   public partial class uscPedido_Compra_Anexos_Requisicoes : XtraUserControl
   {
      private clsPedido_Compra myPedido_Compra { get; set; }
      /// <summary>
      /// Stays empty until Carregar resolves a repository path.
      /// </summary>
      private string myCaminho_Base_Anexos = string.Empty;

      public uscPedido_Compra_Anexos_Requisicoes()
      {
         InitializeComponent();
         Inicializar_Componentes();
      }

      /// <summary>
      /// Starts in the unavailable state, so files appear only after Carregar resolves a
      /// repository.
      /// </summary>
      private void Inicializar_Componentes()
      {
         layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
         layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      }

      public void Carregar(ConexaoSqlClient objConexao, BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra objPedido)
      {
         this.CALTARIX_Trabalho_Iniciar();

         // Only the header's order is kept; its Pkey filters the stored procedure below.
         myPedido_Compra = objPedido.Cabecalho.Pedido;

         // The parameter value is a repository ID, not a path; the block below turns it into a
         // path or clears it.
         var caminho_Base = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_REQUISICAO_COMPRA").Valor;

         if (!caminho_Base.IsNullOrWhiteSpace())
         {
            var repositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);

            repositorio.ID = caminho_Base;

            // A repository that fails to load empties the path, which skips the list setup below.
            if (repositorio.Carregar())
               caminho_Base = repositorio.Unidade_Completa;
            else
               caminho_Base = string.Empty;
         }

         if (!caminho_Base.IsNullOrWhiteSpace())
         {
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // The base path is joined without adding a separator, e.g. a base of "R:\\Repos\\"
            // gives "R:\\Repos\\ANEXOS\\PEDIDO DE COMPRA\\".
            myCaminho_Base_Anexos = caminho_Base + $"ANEXOS\\PEDIDO DE COMPRA\\";

            // Cleared first so a repeated Carregar replaces the entries instead of appending to
            // them.
            caltarixRepositorioAnexos.CALTARIX_Limpar();

            var cmd = new CALTARIX.Stored_Procedure("sp_uscPedido_Compra_Anexos_Requisicoes_Carregar");

            cmd.Adicionar_Parametro("@requ_buyo_fkey", SqlDbType.Char, myPedido_Compra.Pkey);

            objConexao.Carregar_Stored_Procedure(cmd);

            // Each row becomes one file entry; rqcan_id is kept as text in Tag, and a DBNull
            // column yields an empty string through ToString.
            foreach (DataRow dr in cmd.Retorno_DataSet.Tables[0].Rows)
            {
               var arquivo = new Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();

               arquivo.Extensao = dr["rqcan_extensao"].ToString();
               arquivo.Local = dr["rqcan_caminho"].ToString();
               arquivo.Nome = dr["rqcan_arquivo"].ToString();
               arquivo.Tag = dr["rqcan_id"].ToString();

               caltarixRepositorioAnexos.CALTARIX_Adicionar(arquivo);
            }

            // The list is read-only: download is allowed, but upload, delete and search are turned
            // off before CALTARIX_Carregar runs.
            caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
            caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
            caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
            caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = string.Empty;
            caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
            caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

            caltarixRepositorioAnexos.CALTARIX_Carregar();
         }

         // When no path resolves, this is reached with the panel visibility left as it was before
         // the call.
         this.CALTARIX_Trabalho_Descansar();
      }
   }
}
