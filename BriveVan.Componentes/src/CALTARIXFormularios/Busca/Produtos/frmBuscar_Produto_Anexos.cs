/*
 * Shows one product's attachments in a docked attachment control set up for download only. The
 * constructor must run first so the control exists before Carregar fills it. Carregar opens a SQL
 * connection, loads the product's attachment records, and adds each one to the control as a file
 * entry. It then points the control at a folder built from the base path and the product key, and
 * loads it. Errors come back as a returned exception rather than being thrown, and an open
 * connection is closed on every path.
 */
using System;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;
using BriveVan.Negocios.Comum.Produto;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos
{
    public partial class frmBuscar_Produto_Anexos : XtraForm
    {
        public frmBuscar_Produto_Anexos()
        {
            InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Anexo_1);
        }

        public Exception Carregar(string sProd_Pkey, string sProduto, string sCaminho_Base)
        {
            ConexaoSqlClient oConexao = null;

            try
            {
                this.Text = "Anexos do produto " + sProduto;

                oConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Produto_Anexos oAnexos = new Produto_Anexos(
                    GlobalUtil.Sessao.Sessao_Atual, oConexao);

                // Only Pkey is set on the product object, and this call returns its error instead
                // of throwing it, so the result is checked before the control is changed.
                Exception oException = oAnexos.Carregar(new clsProduto(null)
                {
                    Pkey = sProd_Pkey
                });

                if (oException != null)
                {
                    return oException;
                }

                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsProduto_Anexo oAnexo in oAnexos.Anexos)
                {
                    BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo oArquivo = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();
                    oArquivo.Extensao = oAnexo.Extensao;
                    oArquivo.Local = oAnexo.Caminho;
                    oArquivo.Nome = oAnexo.Arquivo;
                    oArquivo.Tag = oAnexo.ID;
                    
                    caltarixRepositorioAnexos.CALTARIX_Adicionar(oArquivo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                // No separator is added before the key, so the base path must already end in one:
                // for example, "C:\Anexos\" with key "42" gives "C:\Anexos\42\".
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = sCaminho_Base + "" + sProd_Pkey + "\\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = false;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = false;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                caltarixRepositorioAnexos.CALTARIX_Carregar();

                return null;
            }
            catch (Exception ex)
            {

                // A failure partway through returns the exception, but entries already added to
                // the control stay there.
                return ex;
            }
            finally
            {
                if (oConexao != null)
                {
                    // Fechar is called only when the connection reports Open.
                    if (oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        oConexao.Fechar();
                    }
                }
            }

        }
    }
}
