/*
 * Links a purchase requisition's attachment records in the database to an attachment repository
 * control on the screen. A public Carregar overload stores the requisition, and _Carregar resolves
 * the repository folder from a system parameter, fills the control and points it at that
 * requisition's subfolder. The control's upload, delete and reload events then open their own
 * connection and insert, delete or reload records for the stored requisition. A Carregar call has
 * to come first, since the handlers use myRequisicao_Compra and the folder path that it sets.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Compras.Requisicao_Compra;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;

namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    public partial class uscRequisicao_Compra_Anexos : XtraUserControl
    {
        /// <summary>
        /// Objeto represeneta o Repositorio que pertence ao controle.
        /// </summary>
        BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos caltarixRepositorioAnexos = null;

        #region Propriedades

        /// <summary>
        /// The requisition whose attachments are shown; set by both Carregar overloads and read by
        /// every event handler.
        /// </summary>
        clsRequisicao_Compra myRequisicao_Compra { get; set; } = null;
        /// <summary>
        /// Base folder built in _Carregar as the repository drive plus the fixed attachments
        /// subpath, before the requisition ID is added.
        /// </summary>
        string myCaminho_Base_Anexos = string.Empty;

        #endregion Propriedades

        #region Construtores

        public uscRequisicao_Compra_Anexos()
        {
            // The designer controls have to exist before Inicializar_Componentes sets their
            // visibility and before the handlers are attached.
            InitializeComponent();
            Inicializar_Componentes();
            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            // A reload opens its own connection and runs the database-backed overload again for
            // the stored requisition, then closes the connection.
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) =>
            {
                var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                Carregar(objConexao, myRequisicao_Compra);

                objConexao.Fechar();
            };
        }

        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIXRepositorioAnexos.CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The record gets a bare requisition holding only the ID, plus the file's name,
                // folder and extension, so Carregar_Por_Caminho has what it needs to find the
                // stored row.
                var myRequisicao_Compra_Anexo = new clsRequisicao_Compra_Anexo(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Requisicao_Compra = new clsRequisicao_Compra(null) { ID = myRequisicao_Compra.ID },
                    Arquivo = e.Arquivo.Nome,
                    Caminho = e.Arquivo.Local,
                    Extensao = e.Arquivo.Extensao
                };

                // Only a row that was found is deleted; if none matches, the event is cancelled
                // with an explanatory exception.
                if (myRequisicao_Compra_Anexo.Carregar_Por_Caminho())
                {
                    myRequisicao_Compra_Anexo.Excluir();
                    objConexao.Fechar();
                }
                else
                {
                    objConexao.Fechar();
                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception err)
            {
                // Any failure in the lookup or the delete cancels the event and passes the
                // exception back through the event arguments.
                e.Cancelar = true;
                e.Cancelar_Exception = err;
            }
        }

        /// <summary>
        /// Records each file the control reports as uploaded successfully, using the folder set
        /// last by _Carregar as its path; files without Sucesso are skipped.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIXRepositorioAnexos.CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null)
                return;

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var listaErros = new List<string>();

            foreach (var arquivo in e.Arquivos)
            {
                if (arquivo.Sucesso)
                {
                    // Splits the uploaded path into a bare name and an extension, which are stored
                    // in separate columns.
                    CALTARIX.IO.Diretorio.Pegar_Arquivo_e_Extensao(arquivo.Arquivo, out string arquivoNome, out string extensao);

                    var anexo = new clsRequisicao_Compra_Anexo(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        Requisicao_Compra = myRequisicao_Compra,
                        Arquivo = arquivoNome,
                        Extensao = extensao,
                        Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo
                    };

                    try
                    {
                        anexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    {
                        // Ignora anexos duplicados
                    }
                    catch (Exception err)
                    {
                        // Other errors are collected, not thrown, so the remaining files are still
                        // recorded, and they are reported together at the end.
                        listaErros.Add($"{arquivoNome}{extensao} - {err.Message}");
                    }
                }
            }

            objConexao.Fechar();

            // The warning lists each file as name plus extension and its error message, one per
            // line.
            if (listaErros.Count > 0)
                Util.Mensagem.Exibir_Aviso(
                    "Os anexos abaixo subiram para o repositório, mas não foram registrados na requisição de compra:" +
                    Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, listaErros));
        }

        /// <summary>
        /// Shows the "unavailable" message and hides the repository until _Carregar finds a
        /// configured repository.
        /// </summary>
        void Inicializar_Componentes()
        {
            layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion Construtores

        #region Funções

        /// <summary>
        /// Loads the requisition's attachments from the database, then fills the control with them.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, clsRequisicao_Compra objRequisicao_Compra)
        {
            this.CALTARIX_Trabalho_Iniciar();

            myRequisicao_Compra = objRequisicao_Compra;

            Requisicao_Compra_Anexos objAnexos = new Requisicao_Compra_Anexos(Util.Sessao.Sessao_Atual, objConexao);

            objAnexos.Carregar(myRequisicao_Compra);
            _Carregar(objConexao, objAnexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Uses the attachments already loaded in the requisition aggregate, so there is no second
        /// query.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, Requisicao_Compra objRequisicao)
        {
            this.CALTARIX_Trabalho_Iniciar();

            myRequisicao_Compra = objRequisicao.Cabecalho.Requisicao;

            _Carregar(objConexao, objRequisicao.Anexos);

            this.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Shows the repository only when a folder can be resolved; otherwise nothing on the
        /// control changes.
        /// </summary>
        void _Carregar(CALTARIX.ConexaoSqlClient objConexao, Requisicao_Compra_Anexos objAnexos)
        {
            // The parameter holds a repository ID, with an empty default; the ID is then replaced
            // by that repository's full drive path.
            string pasta_Anexos = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_REQUISICAO_COMPRA", "").Valor;
            if (!pasta_Anexos.IsNullOrWhiteSpace())
            {
                clsRepositorio_Local repositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = pasta_Anexos
                };
                if (repositorio.Carregar())
                    pasta_Anexos = repositorio.Unidade_Completa;
                else
                    pasta_Anexos = string.Empty;
            }

            if (!pasta_Anexos.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // The two parts are joined with no separator, so a drive path "X:\R\" gives
                // "X:\R\ANEXOS\REQUISIÇÃO DE COMPRA\".
                myCaminho_Base_Anexos = pasta_Anexos + @"ANEXOS\REQUISIÇÃO DE COMPRA\";

                // Clearing first stops a reload from showing each attachment twice.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (var anexo in objAnexos.Anexos)
                {
                    CALTARIXRepositorioAnexos.clsArquivo objAnexo = new CALTARIXRepositorioAnexos.clsArquivo();
                    objAnexo.Extensao = anexo.Extensao;
                    objAnexo.Local = anexo.Caminho;
                    objAnexo.Nome = anexo.Arquivo;
                    // The record ID goes in Tag so each displayed file can be matched to its row.
                    objAnexo.Tag = anexo.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(objAnexo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                // Each requisition gets its own subfolder; with ID 42 the example base becomes
                // "...\REQUISIÇÃO DE COMPRA\42\", and the upload handler stores this as Caminho.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = $@"{myCaminho_Base_Anexos}{myRequisicao_Compra.ID}\";

                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;

                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }

        #endregion Funções
    }
}
