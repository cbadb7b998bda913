/*
 * Shows a project's attachments in a repository viewer and keeps the attachment records in the
 * database in step with it. Carregar stores the project, loads its attachment records and resolves
 * the repository path from a parameter. If a path is found, the message panel gives way to the
 * viewer, which is filled and pointed at the project's folder. Otherwise the "unavailable" message
 * stays. The viewer's upload and delete events insert or remove records for that project, and its
 * reload event calls Carregar again. All three rely on myProjeto, so Carregar must run before the
 * viewer is used.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Projeto;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using static BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public partial class uscProjeto_Anexos : XtraUserControl
    {
        /// <summary>
        /// Null until Carregar runs; the upload and delete handlers and the reload lambda all read
        /// it.
        /// </summary>
        private clsProjeto myProjeto { get; set; }

        /// <summary>
        /// Built as the resolved drive plus ANEXOS\PROJETOS\; for a drive of D:\REPOS\ and project
        /// ID 42, the viewer path becomes D:\REPOS\ANEXOS\PROJETOS\42\.
        /// </summary>
        string myCaminho_Base_Anexos = string.Empty;

        public uscProjeto_Anexos()
        {
            InitializeComponent();

            Inicializar_Componentes();

            caltarixRepositorioAnexos.CALTARIX_Upload += CaltarixRepositorioAnexos_CALTARIX_Upload;
            caltarixRepositorioAnexos.CALTARIX_Excluir += CaltarixRepositorioAnexos_CALTARIX_Excluir;
            caltarixRepositorioAnexos.CALTARIX_Recarregar += (s, e) => Carregar(myProjeto);
        }

        /// <summary>
        /// Finds the record by project ID, file name, path and extension, and deletes it if found.
        /// A missing record or any exception sets Cancelar with an exception on the event, for the
        /// viewer to act on.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Excluir(object sender, CALTARIX_Excluir_EventArgs e)
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsProjeto_Anexo objAnexo = new clsProjeto_Anexo(Util.Sessao.Sessao_Atual, objConexao);

                objAnexo.Projeto = new clsProjeto(null) { ID = myProjeto.ID };
                objAnexo.Arquivo = e.Arquivo.Nome;
                objAnexo.Caminho = e.Arquivo.Local;
                objAnexo.Extensao = e.Arquivo.Extensao;

                if (objAnexo.Carregar_Por_Caminho())
                {
                    objAnexo.Excluir();

                    objConexao.Fechar();
                }
                else
                {
                    objConexao.Fechar();

                    e.Cancelar = true;
                    e.Cancelar_Exception = new Exception("Anexo não localizado!");
                }
            }
            catch (Exception ex)
            {
                e.Cancelar = true;
                e.Cancelar_Exception = ex;
            }
        }

        /// <summary>
        /// Records each file the viewer reports as successfully uploaded, using the viewer's
        /// current project folder as its path. A duplicate-key failure is ignored, so uploading an
        /// already recorded file again raises no warning. Other failures are collected and reported
        /// together once the shared connection is closed.
        /// </summary>
        private void CaltarixRepositorioAnexos_CALTARIX_Upload(object sender, CALTARIX_Upload_EventArgs e)
        {
            if (e.Arquivos == null) return;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            List<string> myListArqComErros = new List<string>();
            foreach (BriveVan.Componentes.Repositorio.UtilRepositorio.clsArquivo item in e.Arquivos)
            {
                if (item.Sucesso)
                {
                    Diretorio.Pegar_Arquivo_e_Extensao(item.Arquivo, out string arquivo, out string extensao);

                    clsProjeto_Anexo objAnexo = new clsProjeto_Anexo(Util.Sessao.Sessao_Atual, objConexao);

                    objAnexo.Projeto = myProjeto;
                    objAnexo.Arquivo = arquivo;
                    objAnexo.Extensao = extensao;
                    objAnexo.Caminho = caltarixRepositorioAnexos.CALTARIX_Caminho_Completo;

                    try
                    {
                        objAnexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception) //Ignora Chave Duplicada
                    { }
                    catch (Exception ex)
                    {
                        myListArqComErros.Add($"{arquivo}{extensao} - {ex.Message}");
                    }
                }
            }

            objConexao.Fechar();

            // The message tells the user these files are in the repository but have no project
            // record.
            if (myListArqComErros.Count > 0) Util.Mensagem.Exibir_Aviso("Os anexos abaixo subiram para o repositório, mas não foram registrados no projeto:" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, myListArqComErros));
        }

        private void Inicializar_Componentes()
        {
            layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = LayoutVisibility.Never;
        }

        public void Carregar(clsProjeto objProjeto)
        {
            // One connection serves both the record load and _Carregar, and is closed before the
            // busy state ends.
            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            myProjeto = objProjeto;

            Projeto_Anexos objAnexos = new Projeto_Anexos(Util.Sessao.Sessao_Atual, objConexao);

            objAnexos.Carregar(myProjeto);

            _Carregar(objConexao, objAnexos);

            objConexao.Fechar();

            this.CALTARIX_Trabalho_Descansar();
        }

        private void _Carregar(ConexaoSqlClient objConexao, Projeto_Anexos objAnexos)
        {
            // The parameter holds a repository ID, not a path. An empty value, or an ID that
            // clsRepositorio_Local cannot load, leaves the path empty, and the viewer is not
            // shown.
            string myCaminho = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PROJETO", "").Valor;

            if (!myCaminho.IsNullOrWhiteSpace())
            {
                clsRepositorio_Local objLocal = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao);

                objLocal.ID = myCaminho;

                if (objLocal.Carregar()) myCaminho = objLocal.Unidade_Completa;
                else myCaminho = string.Empty;
            }

            if (!myCaminho.IsNullOrWhiteSpace())
            {
                layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
                layoutControlItem_Anexos.Visibility = LayoutVisibility.Always;

                myCaminho_Base_Anexos = myCaminho + @"ANEXOS\PROJETOS\";

                // Cleared first so that a reload does not add the same files twice.
                caltarixRepositorioAnexos.CALTARIX_Limpar();

                foreach (clsProjeto_Anexo item in objAnexos.Anexos)
                {
                    BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo objArquivo = new BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos.clsArquivo();

                    objArquivo.Extensao = item.Extensao;
                    objArquivo.Local = item.Caminho;
                    objArquivo.Nome = item.Arquivo;
                    // The record ID travels with each listed file.
                    objArquivo.Tag = item.ID;

                    caltarixRepositorioAnexos.CALTARIX_Adicionar(objArquivo);
                }

                caltarixRepositorioAnexos.CALTARIX_Exibir_Painel_Busca(false);
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Excluir = true;
                caltarixRepositorioAnexos.CALTARIX_Modo_Rapido = true;
                // This project folder is also the value the upload handler stores as each new
                // record's Caminho.
                caltarixRepositorioAnexos.CALTARIX_Caminho_Completo = myCaminho_Base_Anexos + myProjeto.ID + @"\";
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Upload = true;
                caltarixRepositorioAnexos.CALTARIX_Habilitar_Download = true;
                caltarixRepositorioAnexos.CALTARIX_Carregar();
            }
        }
    }
}
