/*
 * Shows and edits, for one client or for the default list, the sale movement types that client may
 * use, kept in a grid. Carregar runs the one-time setup of the label, grid and lookup, then calls
 * Atualizar. Atualizar reads the list on a worker thread and binds it to the grid. Adicionar and
 * Remover check the parent form, the selection and a permission directive, write through
 * Controle_Credito_Cliente, and then reload with Atualizar. Definir_Cliente sets myCliente_ID,
 * which every load and write reads, so call it before Carregar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Negocios.Financeiro.Controle_Credito;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Controle_Credito
{
    /// <summary>
    /// Lista, por cliente, os tipos de movimento de venda que ele FATURA.
    /// Lista vazia nao restringe.
    /// </summary>
    [ToolboxItem(false)]
    public class uscControle_Credito_Tipos_Movimento : UserControl
    {
        /// <summary>
        /// Key field of each loaded row. No grid column shows it: Remover reads it from the bound
        /// rows to get the checked keys, and Nome reads it to find a row's name.
        /// </summary>
        private const string cntCampo_ID = "GridCol_Tipo_Movimento_ID";
        /// <summary>
        /// Name field of each loaded row. The only visible column is bound to it, and Nome reads it
        /// to build the confirmation text.
        /// </summary>
        private const string cntCampo_Nome = "GridCol_Tipo_Movimento";
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true once Inicializar_Componentes has run, so Carregar styles the grid and loads
        /// the lookup only on the first call.
        /// </summary>
        private bool myInicializado = false;
        private string myCliente_ID = string.Empty;  // vazio = a lista padrao (modelo)
        /// <summary>
        /// Holds the label's designer text. Atualizar rebuilds the label from this saved copy on
        /// each call, so the default-list note is added once and never piles up.
        /// </summary>
        private string myTexto_Informativo = string.Empty;

        private IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Incluir;
        private DevExpress.XtraEditors.LabelControl labelControl_Incluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento;
        private DevExpress.XtraEditors.LabelControl labelControl_Informativo;
        private DevExpress.XtraEditors.GroupControl groupControl_Lista;
        private DevExpress.XtraGrid.GridControl gridControl_Lista;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lista;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;

        public uscControle_Credito_Tipos_Movimento()
        {
            InitializeComponent();

            // Handlers are attached once here. Both buttons act on the client that is current when
            // they are clicked, not on the one current at construction.
            simpleButton_Adicionar.Click += (s, e) => { Adicionar(); };
            simpleButton_Remover.Click += (s, e) => { Remover(); };
        }

        private void Inicializar_Componentes()
        {
            labelControl_Informativo.CALTARIX_Estilo_Informativo(
                ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            myTexto_Informativo = labelControl_Informativo.Text;
            gridView_Lista.CALTARIX_Ajustar_UI(
                new ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Checkbox_Selecao = true,
                    Exibir_Painel_Busca = false,
                    Permitir_Filtrar_Coluna = true
                });

            // This connection is used only to fill the lookup. The finally block closes it only if
            // it is open, so a failed constructor or an unopened connection is simply skipped.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // So aparecem tipos de movimento de VENDA.
                caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Buscar = true;
                // The lookup has no "all" option, so Adicionar always gets one concrete type or
                // none.
                caltarixFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Tipo_Movimento.CALTARIX_Filtros.Movimento_Venda =
                    Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
                caltarixFiltro_Tipo_Movimento.CALTARIX_Carregar(objConexao, false);
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }

            // This runs after the try block, so it is set even when loading the lookup failed.
            // Carregar will then not run the setup again.
            myInicializado = true;
        }

        /// <summary>
        /// Aponta o grid para a lista de um cliente. Vazio = a lista padrao (modelo).
        /// </summary>
        public void Definir_Cliente(string sCliente_ID)
        {
            // A null argument becomes empty, so null also selects the default list.
            myCliente_ID = sCliente_ID ?? string.Empty;
        }

        private bool Modo_Padrao
        {
            // Empty or whitespace-only IDs both count as the default list. Adicionar and Remover
            // pass this value to the permission check.
            get { return string.IsNullOrWhiteSpace(myCliente_ID); }
        }

        /// <summary>
        /// Inicializa os componentes na primeira vez e recarrega a lista.
        /// </summary>
        public void Carregar()
        {
            if (!myInicializado)
            {
                Inicializar_Componentes();
            }

            Atualizar();
        }

        /// <summary>
        /// async void, so callers return before the grid changes. The grid is set after the await,
        /// in the method's continuation.
        /// </summary>
        private async void Atualizar()
        {
            // Copies the client at the start, so the query and the later staleness check both use
            // the same value even if Definir_Cliente runs meanwhile.
            string sCliente_ID = myCliente_ID;
            labelControl_Informativo.Text =
                (Modo_Padrao == true)
                ? myTexto_Informativo + " Esta é a lista padrão, copiada para cada cliente novo. Os clientes que já existem não mudam."
                : myTexto_Informativo;

            DataSet dsLista = null;
            Exception objErro = null;

            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // The worker catches its own errors and returns them, returning null on success.
                // dsLista is filled through the closure and is read only when no error came back.
                objErro = await System.Threading.Tasks.Task.Run(() =>
                {
                    ConexaoSqlClient objConexao = null;
                    try
                    {
                        objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                        // Sem filtro de empresa: e a lista do cliente.
                        dsLista = clsCliente_Tipo_Movimento.Carregar_Lista(objConexao, sCliente_ID);

                        return null;
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }
                    finally
                    {
                        if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                        {
                            objConexao.Fechar();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Catches an exception that escapes the await itself rather than the worker body.
                // Both paths end in the single error report below.
                objErro = ex;
            }
            finally
            {
                // Paired with CALTARIX_Trabalho_Iniciar, so the busy state ends whether the load
                // succeeds or fails.
                this.CALTARIX_Trabalho_Descansar();
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }

            // Trocou de cliente enquanto buscava - descarta o resultado.
            if (sCliente_ID != myCliente_ID)
            {
                return;
            }

            // Only the first table of the returned DataSet is bound.
            gridControl_Lista.DataSource = dsLista.Tables[0];
        }

        private bool Cliente_Pendente()
        {
            // Blocks only when the parent is a frmControle_Credito_Cliente that reports a pending
            // client. Under any other parent, or none, the check passes.
            frmControle_Credito_Cliente objTela = this.ParentForm as frmControle_Credito_Cliente;
            if ((objTela != null) && (objTela.Cliente_Pendente == true))
            {
                Mensagem.Exibir_Aviso("Selecione um cliente, ou escolha o padrão para os novos clientes, para alterar a lista.");
                return true;
            }

            return false;
        }

        private void Adicionar()
        {
            if (Cliente_Pendente())
            {
                return;
            }

            // A lookup with no selection yields an empty key, which the check below turns into a
            // warning.
            string sTipo_Movimento_ID = ((caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento == null) ? string.Empty : caltarixFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento.Pkey);
            if (string.IsNullOrWhiteSpace(sTipo_Movimento_ID))
            {
                Mensagem.Exibir_Aviso("Escolha o tipo de movimento no campo e clique em Adicionar.");
                caltarixFiltro_Tipo_Movimento.Focus();
                return;
            }

            // Modo_Padrao is passed so the directive can treat the default list apart from a
            // client's list. A false result ends the action silently.
            if (!Diretiva_Controle_Credito.Permitir("DRTV_FIN_CREDITO_LISTAS",
                    Modo_Padrao, this.Name + ".Adicionar"))
            {
                return;
            }

            Exception objErro;
            try
            {
                Trabalho.Iniciar(true);
                // Errors arrive either as the returned Exception or as a thrown one. Both are
                // stored in objErro and reported once.
                objErro = Controle_Credito_Cliente.Incluir_Tipo_Movimento(myCliente_ID, sTipo_Movimento_ID);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }

            // The lookup is cleared only on success, so after a failure the user's choice stays
            // for a retry.
            caltarixFiltro_Tipo_Movimento.CALTARIX_Limpar();
            Atualizar();
        }

        private void Remover()
        {
            if (Cliente_Pendente())
            {
                return;
            }

            List<string> aIDs = gridView_Lista.CALTARIX_Pegar_Chaves(cntCampo_ID, false);
            if (aIDs.Count == 0)
            {
                Mensagem.Exibir_Aviso("Marque os tipos de movimento a remover, ou selecione uma linha.");
                return;
            }

            if (!Diretiva_Controle_Credito.Permitir("DRTV_FIN_CREDITO_LISTAS",
                    Modo_Padrao, this.Name + ".Remover"))
            {
                return;
            }

            string sMensagem = (aIDs.Count == 1)
                ? ("Remover o tipo de movimento " + Nome(aIDs[0]) + " da lista?")
                : string.Format("Remover os {0} tipos de movimento marcados da lista?", aIDs.Count);

            // Removendo todos, a lista fica vazia - situacao valida (restricao inativa), mas
            // o usuario precisa saber que o cliente volta a poder fazer venda de qualquer tipo.
            if (aIDs.Count >= gridView_Lista.DataRowCount)
            {
                sMensagem = sMensagem + Environment.NewLine + Environment.NewLine +
                            "A lista vai ficar vazia, e lista vazia não restringe: o cliente passa a poder usar todos os tipos de movimento de venda.";
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) == DialogResult.No)
            {
                return;
            }

            Exception objErro = null;
            try
            {
                Trabalho.Iniciar(true);

                // Deletes one key at a time and stops at the first error. Keys removed before it
                // stay removed, and Atualizar still runs afterwards, so the grid shows what is
                // left.
                foreach (string sTipo_Movimento_ID in aIDs)
                {
                    objErro = Controle_Credito_Cliente.Excluir_Tipo_Movimento(myCliente_ID, sTipo_Movimento_ID);
                    if (objErro != null) break;
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
            }

            Atualizar();
        }

        /// <summary>
        /// Nome gravado na linha carregada.
        /// </summary>
        private string Nome(string sID)
        {
            // Searches the loaded rows in order for the key. If no row matches, it returns the key
            // itself.
            for (int iLinha = 0; iLinha < gridView_Lista.DataRowCount; iLinha++)
            {
                object objID = gridView_Lista.GetRowCellValue(iLinha, cntCampo_ID);
                if ((objID != null) && (objID.ToString() == sID))
                {
                    object objNome = gridView_Lista.GetRowCellValue(iLinha, cntCampo_Nome);
                    return (objNome == null) ? null : objNome.ToString().Trim();
                }
            }

            return sID;
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo;
            objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Tipos de Movimento", "ribbonPageGroup_Tipos_Movimento");
            objGrupo.Tag = "##";
            // Refresh reloads the list for the current myCliente_ID, the same as Carregar minus
            // the setup.
            objGrupo.CALTARIX_Criar_Botao_Atualizar_Grid(null).ItemClick += (s, e) => { Atualizar(); };

            objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo.Tag = "##";
            // Closes the whole parent form, not just this control.
            objGrupo.CALTARIX_Criar_Botao_Fechar(null).ItemClick += (s, e) => { this.ParentForm.Close(); };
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
        /// Controls are added fill-first, and WinForms docks the last-added control first. So the
        /// input panel sits at the top, the info label below it, and the list group fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscControle_Credito_Tipos_Movimento));
            this.panelControl_Incluir = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Incluir = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Tipo_Movimento = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.labelControl_Informativo = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Lista = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Lista = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lista = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)(this.panelControl_Incluir)).BeginInit();
            this.panelControl_Incluir.SuspendLayout();
            ((ISupportInitialize)(this.groupControl_Lista)).BeginInit();
            this.groupControl_Lista.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Lista)).BeginInit();
            ((ISupportInitialize)(this.gridView_Lista)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Incluir
            // 
            this.panelControl_Incluir.Controls.Add(this.simpleButton_Remover);
            this.panelControl_Incluir.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl_Incluir.Controls.Add(this.caltarixFiltro_Tipo_Movimento);
            this.panelControl_Incluir.Controls.Add(this.labelControl_Incluir);
            this.panelControl_Incluir.Dock = DockStyle.Top;
            this.panelControl_Incluir.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Incluir.Name = "panelControl_Incluir";
            this.panelControl_Incluir.Size = new System.Drawing.Size(1000, 40);
            this.panelControl_Incluir.TabIndex = 0;
            // 
            // labelControl_Incluir
            // 
            this.labelControl_Incluir.Location = new System.Drawing.Point(8, 13);
            this.labelControl_Incluir.Name = "labelControl_Incluir";
            this.labelControl_Incluir.Size = new System.Drawing.Size(110, 13);
            this.labelControl_Incluir.TabIndex = 0;
            this.labelControl_Incluir.Text = "Tipo de movimento:";
            // 
            // caltarixFiltro_Tipo_Movimento
            // 
            this.caltarixFiltro_Tipo_Movimento.Location = new System.Drawing.Point(124, 10);
            this.caltarixFiltro_Tipo_Movimento.Name = "caltarixFiltro_Tipo_Movimento";
            this.caltarixFiltro_Tipo_Movimento.Size = new System.Drawing.Size(460, 20);
            this.caltarixFiltro_Tipo_Movimento.TabIndex = 1;
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(592, 9);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(90, 22);
            this.simpleButton_Adicionar.TabIndex = 2;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover.Location = new System.Drawing.Point(690, 9);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(90, 22);
            this.simpleButton_Remover.TabIndex = 3;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // labelControl_Informativo
            // 
            this.labelControl_Informativo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Informativo.Dock = DockStyle.Top;
            this.labelControl_Informativo.Location = new System.Drawing.Point(0, 40);
            this.labelControl_Informativo.Name = "labelControl_Informativo";
            this.labelControl_Informativo.Padding = new Padding(6);
            this.labelControl_Informativo.Size = new System.Drawing.Size(1000, 38);
            this.labelControl_Informativo.TabIndex = 1;
            this.labelControl_Informativo.Text = "Lista vazia não restringe: o cliente pode usar todos os tipos de movimento de venda. Com pelo menos um tipo na lista, a venda só aceita os tipos listados. Só entram tipos de movimento de venda.";
            // 
            // groupControl_Lista
            // 
            this.groupControl_Lista.Controls.Add(this.gridControl_Lista);
            this.groupControl_Lista.Dock = DockStyle.Fill;
            this.groupControl_Lista.Location = new System.Drawing.Point(0, 78);
            this.groupControl_Lista.Name = "groupControl_Lista";
            this.groupControl_Lista.Size = new System.Drawing.Size(1000, 422);
            this.groupControl_Lista.TabIndex = 2;
            this.groupControl_Lista.Text = "Tipos de movimento liberados";
            // 
            // gridControl_Lista
            // 
            this.gridControl_Lista.Dock = DockStyle.Fill;
            this.gridControl_Lista.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Lista.MainView = this.gridView_Lista;
            this.gridControl_Lista.Name = "gridControl_Lista";
            this.gridControl_Lista.Size = new System.Drawing.Size(996, 397);
            this.gridControl_Lista.TabIndex = 0;
            this.gridControl_Lista.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lista});
            // 
            // gridView_Lista
            // 
            this.gridView_Lista.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tipo_Movimento});
            this.gridView_Lista.GridControl = this.gridControl_Lista;
            this.gridView_Lista.Name = "gridView_Lista";
            // 
            // gridColumn_Tipo_Movimento
            // 
            this.gridColumn_Tipo_Movimento.Caption = "Tipo de Movimento";
            this.gridColumn_Tipo_Movimento.FieldName = cntCampo_Nome;
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Visible = true;
            this.gridColumn_Tipo_Movimento.VisibleIndex = 0;
            this.gridColumn_Tipo_Movimento.Width = 400;
            // 
            // uscControle_Credito_Tipos_Movimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Lista);
            this.Controls.Add(this.labelControl_Informativo);
            this.Controls.Add(this.panelControl_Incluir);
            this.Name = "uscControle_Credito_Tipos_Movimento";
            this.Size = new System.Drawing.Size(1000, 500);
            ((ISupportInitialize)(this.panelControl_Incluir)).EndInit();
            this.panelControl_Incluir.ResumeLayout(false);
            this.panelControl_Incluir.PerformLayout();
            ((ISupportInitialize)(this.groupControl_Lista)).EndInit();
            this.groupControl_Lista.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Lista)).EndInit();
            ((ISupportInitialize)(this.gridView_Lista)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
