/*
 * Lets the user pick one project in a code and description field and keeps the loaded project
 * object beside it. Pressing Enter on a typed code, or F3 through a search dialog, runs the
 * Procurar handler. The handler loads the project on its own connection, may refuse a concluded
 * project depending on a stored parameter, and then writes the ID and name back into the event
 * args or clears the field. Setting CALTARIX_Projeto from code reloads the project by ID without
 * that concluded check. The getter returns the cached project only while the inner field holds a
 * primary key, and unloading the field drops the cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Componentes.Util;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Projeto_Persistencia_Single : UserControl
    {
        #region Objetos e Variáveis

        /// <summary>
        /// Cached project. It is set by Carregar_Projeto and the Procurar handler, and set to null
        /// by the null setter, the Descarregar event and any failed or refused load.
        /// </summary>
        private clsProjeto myProjeto;
        private IContainer components;
        private CALTARIXPersistencia_Single CALTARIXPersistencia_Single_Projeto;

        #endregion

        #region Métodos, Eventos e Propriedades Públicas

        public CALTARIXPersistencia_Single CALTARIX_Controle_CALTARIXPersistencia_Single
        {
            get { return CALTARIXPersistencia_Single_Projeto; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsProjeto CALTARIX_Projeto
        {
            get
            {
                if (DesignTimeHelper.IsInDesignMode(this))
                    return null;

                // An empty key hides the cached object even if myProjeto is still set, so the
                // getter follows what the field shows.
                if (CALTARIXPersistencia_Single_Projeto.CALTARIX_Chave_Primaria == string.Empty)
                    return null;

                return myProjeto;
            }
            set
            {
                if (DesignTimeHelper.IsInDesignMode(this))
                    return;
                
                // Null clears both the cache and the field's code, description and key.
                if (value == null)
                {
                    myProjeto = null;
                    CALTARIXPersistencia_Single_Projeto.CALTARIX_Carregar(string.Empty, string.Empty, string.Empty);
                }
                else
                    Carregar_Projeto(value);
            }
        }

        /// <summary>
        /// Only the ID of objProjeto is used; a new object is loaded from the database, so other
        /// values on the passed object are ignored. The connection is closed on both branches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Carregar_Projeto(clsProjeto objProjeto)
        {
            var objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            myProjeto = new clsProjeto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            myProjeto.ID = objProjeto.ID;
            if (myProjeto.Carregar())
            {
                var objSubProdutoTipo = myProjeto.Cliente;
                objConexao.Fechar();
                // Detaches the now closed connection from the cached object.
                myProjeto.Conexao = null;
                // The ID is passed both as the code (first argument) and as the primary key
                // (third), with the name as the description.
                CALTARIXPersistencia_Single_Projeto.CALTARIX_Carregar(myProjeto.ID, myProjeto.Nome, myProjeto.ID);
            }
            else
            {
                objConexao.Fechar();
                myProjeto = null;
                CALTARIXPersistencia_Single_Projeto.CALTARIX_Limpar();
            }
        }

        public bool CALTARIX_Carregado
        {
            get { return CALTARIXPersistencia_Single_Projeto.CALTARIX_Carregado; }
        }

        public bool CALTARIX_ReadOnly
        {
            get { return CALTARIXPersistencia_Single_Projeto.CALTARIX_ReadOnly; }
            set { CALTARIXPersistencia_Single_Projeto.CALTARIX_ReadOnly = value; }
        }

        #endregion

        #region Construtor

        public CALTARIXFiltro_Projeto_Persistencia_Single()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so CALTARIX_Auto_Tab ends up false despite the
            // designer's true.
            Inicializar_Componentes();

            CALTARIXPersistencia_Single_Projeto.CALTARIX_Permitir_F3 = true;

            // The handler fills the event args; the Descarregar handler drops the cache so that
            // the getter and the field agree.
            CALTARIXPersistencia_Single_Projeto.CALTARIX_Procurar += CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar;
            CALTARIXPersistencia_Single_Projeto.CALTARIX_Descarregar += (s, e) => { myProjeto = null; };
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Enter uses the typed code, and F3 uses the ID picked in the search dialog. For any other
        /// origin, or a cancelled or empty dialog, sCodigo stays empty, nothing is loaded, and the
        /// block at the end works from whatever myProjeto already holds.
        /// </summary>
        private void CALTARIXPersistencia_Single_Produto_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            var sCodigo = string.Empty;

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                sCodigo = e.Codigo;
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                if (new CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Buscar_Projeto(out clsProjeto objProjeto, true))
                {
                    if (objProjeto != null)
                    {
                        sCodigo = objProjeto.ID;
                    }
                }
            }

            if (!sCodigo.IsNullOrWhiteSpace())
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    myProjeto = new clsProjeto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    myProjeto.ID = sCodigo;
                    if (myProjeto.Carregar())
                    {
                        // The parameter defaults to "0", which means no blocking. Example: with
                        // the value "1" and a project that has a conclusion date, a warning is
                        // shown and myProjeto is set to null, so the field gets cleared. A
                        // non-numeric value throws here and goes to the catch.
                        var iConfig_NaoVincConc = Convert.ToInt32(clsParametro.Pegar(objConexao, "ERP_PROJ_VINC_CONC_BLOQ", "0").Valor);
                        // DateTime.MinValue on Data_Conclusao means the project has no conclusion
                        // date.
                        var bProjConc = myProjeto.Data_Conclusao != DateTime.MinValue;
                        if (Convert.ToBoolean(iConfig_NaoVincConc) && bProjConc)
                        {
                            GlobalUtil.Mensagem.Exibir_Aviso($"Este projeto (ID {myProjeto.ID}) existe mas encontra-se concluído, não sendo permitida a vinculação conforme as configurações atuais (parâmetro ERP_PROJ_VINC_CONC_BLOQ)");
                            myProjeto = null;
                        }
                        else
                        {
                            var objSubProdutoTipo = myProjeto.Cliente;
                        }
                    }
                    else
                        myProjeto = null;
                }
                catch (Exception ex)
                {
                    // Any failure during connect, load or parameter parsing drops the project and
                    // hands the exception to the global error handler, so the field ends up
                    // cleared.
                    myProjeto = null;
                    GlobalUtil.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // Closes the connection only if it is open, and runs whether the load
                    // succeeded, was refused or threw.
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
                }
            }

            if (myProjeto != null)
            {
                // As in Carregar_Projeto, the ID serves as both key and code.
                e.Chave_Primaria = myProjeto.ID;
                e.Codigo = myProjeto.ID;
                e.Descricao = myProjeto.Nome;
            }
            else
                CALTARIXPersistencia_Single_Projeto.CALTARIX_Limpar();
        }

        private void Inicializar_Componentes()
        {
            CALTARIXPersistencia_Single_Projeto.CALTARIX_Auto_Tab = false;
        }

        public void Limpar()
        {
            CALTARIXPersistencia_Single_Projeto.CALTARIX_Limpar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

        #endregion
    }
}
