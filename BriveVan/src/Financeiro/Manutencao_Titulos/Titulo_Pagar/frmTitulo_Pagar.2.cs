/*
 * Hosts the tabs of a payable title and coordinates them around one shared business object,
 * myTitulo. The constructor builds the tab user controls, then the designer layout, then docks the
 * tabs into their panels and wires the buttons. Novo, Carregar and Duplicar each replace myTitulo
 * and pass it to every tab, then show or hide the ID field, the Log and Movimento tabs and the
 * Duplicar/Repetir buttons to match. Saving runs each tab's Validar and Salvar before the title's
 * own Salvar. Movement changes, linked titles and undoing a grouping set Movimutou so the caller
 * can refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    public partial class frmTitulo_Pagar : DevExpress.XtraEditors.XtraForm
    {
        #region Atributos

        /// <summary>
        /// The title being edited, shared with every tab user control; Novo, Carregar and Duplicar
        /// replace it with a new instance.
        /// </summary>
        private Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar myTitulo;

        private uscTitulo_Pagar_Geral myUscTitulo_Pagar_Geral;

        private uscTitulo_Pagar_Log myUscTitulo_Pagar_Log;

        private uscTitulo_Pagar_MaisInfo myUscTitulo_Pagar_MasInfo;

        private uscTitulo_Pagar_Movimentos myUscTitulo_Pagar_Movimentos;

        /// <summary>
        /// Stays null until Carregar_Renegociacao finds at least one renegotiation, then is created
        /// once and reused.
        /// </summary>
        private uscTitulo_Renegociacao myUscTitulo_Renegociacao;

        #endregion

        #region Propriedades

        /// <summary>
        /// Empty when no title is loaded, as after Novo on an unsaved title. Repetir,
        /// Carregar_Renegociacao and Desfazer_Agrupamento send this key to their queries.
        /// </summary>
        public string Titulo_Pagar_Pkey
        {
            get
            {
                if (myTitulo != null && myTitulo.Cabecalho != null && myTitulo.Cabecalho.Titulo != null)
                    return myTitulo.Cabecalho.Titulo.Pkey;

                return string.Empty;
            }
        }

        #endregion

        #region Estruturas

        /// <summary>
        /// Set once in the constructor; it is passed to each tab and decides which buttons are
        /// shown.
        /// </summary>
        private bool myEditavel = false;

        /// <summary>Verdadeiro se o título foi alterado, para atualizar a tela de quem chamou</summary>
        public bool Movimentou { get; private set; } = false;

        #endregion

        #region Construtores

		public frmTitulo_Pagar(bool bEditavel)
		{
			myEditavel = bEditavel;

		    // The tab user controls are built before InitializeComponent, but they can only be
		    // docked into the designer panels once those exist. That happens in
		    // Inicializar_Componentes, after InitializeComponent.
		    myUscTitulo_Pagar_Geral = new uscTitulo_Pagar_Geral(myEditavel);

		    myUscTitulo_Pagar_MasInfo = new uscTitulo_Pagar_MaisInfo(myEditavel);

		    myUscTitulo_Pagar_Movimentos = new uscTitulo_Pagar_Movimentos(myEditavel, this);
		    // Each baixa or estorno on the Movimentos tab reloads the header values into the Geral
		    // tab through Atualizar_Valores.
		    myUscTitulo_Pagar_Movimentos.Movimentos_Alterados += (s, e) => 
        	    Atualizar_Valores();

		    myUscTitulo_Pagar_Log = new uscTitulo_Pagar_Log(myEditavel);

			InitializeComponent();

			Inicializar_Componentes();

		    // The handlers are attached after InitializeComponent because the buttons are null
		    // until then.
		    simpleButton_Fechar.Click += (s, e) =>
	        {
		        this.DialogResult = DialogResult.Cancel;
		        this.Close();
		    };

		    simpleButton_Duplicar.Click += (s, e) => 
                Duplicar();

            simpleButton_Repetir.Click += (s, e) => 
				Repetir();

            simpleButton_Salvar_Manter.Click += (s, e) => 
				Salvar(true);

            // The form closes with OK only when Salvar returns true. On a failed save it stays
            // open, with the error already shown.
            simpleButton_Salvar_Fechar.Click += (s, e) => 
            {
                if (Salvar(false))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }			   
            };
		}

        /// <summary>
        /// Fills the Filial lookup from its own short-lived connection. A load failure is reported
        /// and does not stop the rest of the setup.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(svgImageCollection["payment"]);
			this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao();

            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(myConexao);
            }
            catch (Exception erro)
            {
                Componentes.CALTARIXErro.caltarixErro myForm = new Componentes.CALTARIXErro.caltarixErro();
                myForm.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                // The connection is closed only if it is still open, which also covers a
                // constructor that threw before opening it.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }

		    myUscTitulo_Pagar_Geral.Dock = DockStyle.Fill;
            panelControl_Geral.Controls.Add(myUscTitulo_Pagar_Geral);

            myUscTitulo_Pagar_MasInfo.Dock = DockStyle.Fill;
		    panelControl_MaisInfo.Controls.Add(myUscTitulo_Pagar_MasInfo);

            myUscTitulo_Pagar_Movimentos.Dock = DockStyle.Fill;
            panelControl_Movimento.Controls.Add(myUscTitulo_Pagar_Movimentos);

            myUscTitulo_Pagar_Log.Dock = DockStyle.Fill;
		    panelControl_Log.Controls.Add(myUscTitulo_Pagar_Log);

		    // On a read-only form every action except Fechar is hidden. Novo and Carregar adjust
		    // Duplicar and Repetir again later.
		    simpleButton_Duplicar.Visible = myEditavel;
            simpleButton_Repetir.Visible = myEditavel;
            simpleButton_Salvar_Manter.Visible = myEditavel;
            simpleButton_Salvar_Fechar.Visible = myEditavel;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Starts a blank title under the current session. The ID, Log and Movimento parts stay
        /// hidden because the record has no saved ID yet. The designer already sets the
        /// Renegociação tab to Never.
        /// </summary>
        public void Novo()
        {
            //Cria o "título"
            clsTitulo_Pagar myTituloObjeto = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual);
            myTitulo = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(
                Util.Sessao.Sessao_Atual.ID,
                Util.Logon.String_Conexao,
                myTituloObjeto);

            //Inicializa os dados
            myTitulo.Novo();

            //Adiciona os componentes
            myUscTitulo_Pagar_Geral.Novo(myTitulo);
            myUscTitulo_Pagar_MasInfo.Novo(myTitulo);
            myUscTitulo_Pagar_Movimentos.Novo(myTitulo);
            myUscTitulo_Pagar_Log.Novo(myTitulo);

            layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Hidden even on an editable form, since an unsaved title has no Pkey to duplicate or
            // repeat.
            simpleButton_Duplicar.Visible = false;
            simpleButton_Repetir.Visible = false;
        }

        /// <summary>
        /// Replaces myTitulo before loading, so myTitulo holds the new instance even when the load
        /// fails. On failure the error is shown and the controls keep what they already held.
        /// </summary>
        public void Carregar(clsTitulo_Pagar objTitulo)
        {
            myTitulo = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(
                Util.Sessao.Sessao_Atual.ID,
                Util.Logon.String_Conexao,
                objTitulo);

            Exception erro = myTitulo.Carregar();

            if (erro != null)
            {
                caltarixErro.CALTARIX_Processar_Erro(erro, this);
            }
            else
            {
                caltarixFiltro_Filial_searchLookUpEdit.Filial = myTitulo.Cabecalho.Titulo.Filial;
                // An existing title keeps its filial; only Duplicar makes the lookup editable
                // again.
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

                textEdit_ID.Text = myTitulo.Cabecalho.Titulo.ID.ToString();

                myUscTitulo_Pagar_Geral.Carregar(myTitulo);
                myUscTitulo_Pagar_Movimentos.Carregar(myTitulo);
                myUscTitulo_Pagar_MasInfo.Carregar(myTitulo);
                myUscTitulo_Pagar_Log.Carregar(myTitulo);
                // Runs after the tabs load because it uses Titulo_Pagar_Pkey, which needs the
                // loaded header.
                Carregar_Renegociacao();

                layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                simpleButton_Duplicar.Visible = myEditavel;
                simpleButton_Repetir.Visible = myEditavel;
            }
        }

	    /// <summary>
	    /// Opens the repeat dialog for the current Pkey and passes "FullName.Repetir()" as the
	    /// caller name. A true result sets Movimutou, because new titles may have been created.
	    /// </summary>
	    private void Repetir()
	    {
	        try
	        {
		        if (Manutencao_Titulos.Comum.frmRepetir_Titulo.Abrir(
		            this, 
		            Titulo_Pagar_Pkey, 
                    Negocios.Financeiro.eNatureza_Titulo.Pagar,
		            this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
                    Movimentou = true; //interface deve ser atualizada!
	        }
	        catch (Exception erro)
	        {
	            Util.Trabalho.Descansar();
	            Util.Erros.Processar_Erro(erro);
	        }
	    }

        /// <summary>Para usado pela repetição antigas!!! Não utilizar mais.</summary>
        public bool Carregar_Duplicado(clsTitulo_Pagar objTitulo)
        {
            // Carregar reports its own errors; Carregado is checked so a failed load returns false
            // instead of duplicating stale data.
            Carregar(objTitulo);

            if (myTitulo == null || !myTitulo.Carregado)
                return false;

            return Duplicar();
        }
        
        /// <summary>
        /// Builds an unsaved copy of the current title. It first runs the Geral and MaisInfo tabs'
        /// Salvar against the current myTitulo, then copies its header into a new title through
        /// Cabecalho.Duplicar. myTitulo.Salvar is never called here, so nothing is persisted until
        /// the user saves the copy. Returns false on a refused directive or on any error.
        /// </summary>
        private bool Duplicar()
        {
            Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar myObjetoDuplicar = null;
            Exception erroSalvar = null;

            try
            {
                // Stops early, before the busy indicator starts, when the directive for new
                // payable titles refuses.
                if (!Comum.Diretiva_Titulo_Novo.Permitir(
                        Negocios.Financeiro.eNatureza_Titulo.Pagar, 
                        this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
                {
                    return false;
                }

                Util.Trabalho.Iniciar(true);

                // The filial currently chosen in the lookup is copied into the header first, so
                // the duplicate inherits it.
                myTitulo.Cabecalho.Titulo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
                erroSalvar = myUscTitulo_Pagar_Geral.Salvar();

                if (erroSalvar == null)
                    erroSalvar = myUscTitulo_Pagar_MasInfo.Salvar();

                if (erroSalvar == null)
                {
                    myObjetoDuplicar = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(
                        Util.Sessao.Sessao_Atual.ID,
                        Util.Logon.String_Conexao,
                        new clsTitulo_Pagar(Util.Sessao.Sessao_Atual));
                    myObjetoDuplicar.Novo();

                    erroSalvar = myObjetoDuplicar.Cabecalho.Duplicar(myTitulo.Cabecalho.Titulo);
                }
            }
            catch(Exception erro)
            {
                erroSalvar = erro;
            }
            finally
            {
                // The busy indicator is always stopped here, including on the early return after
                // the directive check.
                Util.Trabalho.Descansar();
            }

            if (erroSalvar != null)
            {
                Util.Erros.Processar_Erro(erroSalvar);
                return false;
            }
            else
            {
                // Only now does the form switch to the copy. On any error above, myTitulo and the
                // screen stay on the original.
                myTitulo = myObjetoDuplicar;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = false;
                textEdit_ID.Text = string.Empty;
                
                // An error while reloading the tabs with the copy is shown but still returns true,
                // because the switch to the copy has already happened.
                erroSalvar = myUscTitulo_Pagar_Geral.Duplicar(myTitulo);

                if (erroSalvar == null)
                    erroSalvar = myUscTitulo_Pagar_MasInfo.Carregar(myTitulo);
        
                myUscTitulo_Pagar_Movimentos.Novo(myTitulo);
                myUscTitulo_Pagar_Log.Novo(myTitulo);

                layoutControlItem_ID.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Log.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Movimento.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never; //sempre: o duplicado é um título novo
                simpleButton_Duplicar.Visible = false;
                simpleButton_Repetir.Visible = false;

                if (erroSalvar != null)
                    Util.Erros.Processar_Erro(erroSalvar);

                return true;
            }
        }

        /// <summary>
        /// Loads the renegotiations linked to this title on a connection of its own. It hides the
        /// tab when there are none, or shows it with the count, so 3 renegotiations gives the
        /// caption "Renegociação (3)". On an error the tab keeps its previous visibility.
        /// </summary>
        private void Carregar_Renegociacao()
        {
            ConexaoSqlClient myConexao = null;
            Exception erro = null;

            Negocios.Financeiro.Titulo_Renegociacao myRenegociacao = null;
            
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myRenegociacao = new Negocios.Financeiro.Titulo_Renegociacao(Util.Sessao.Sessao_Atual, myConexao);

                erro = myRenegociacao.Carregar(
                    Titulo_Pagar_Pkey,
                    Negocios.Financeiro.eNatureza_Titulo.Pagar);
            }
            catch (Exception exErro)
            {
                erro = exErro;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }

            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                return;
            }

            if (myRenegociacao.Quantidade == 0)
            {
                //invisível
                layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                return;
            }

            //cria o usc, se ja nao foi criado!
            if (myUscTitulo_Renegociacao == null)
            {
                myUscTitulo_Renegociacao = new uscTitulo_Renegociacao();

                myUscTitulo_Renegociacao.Abrir_Titulo += (s, e) => 
                    Abrir_Titulo_Vinculado(e.ID, e.Pkey);

                myUscTitulo_Renegociacao.Desfazer_Agrupamento += (s, e) => 
                    Desfazer_Agrupamento();

                //define se pode desfazer (tela editável)
                myUscTitulo_Renegociacao.Permitir_Desfazer(myEditavel);
                
                myUscTitulo_Renegociacao.Dock = DockStyle.Fill;
                panelControl_Renegociacao.Controls.Add(myUscTitulo_Renegociacao);
            }

            layoutControlGroup_Renegociacao.Text = $"Renegociação ({myRenegociacao.Quantidade})";
            layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            myUscTitulo_Renegociacao.Carregar(myRenegociacao);
        }

        /// <summary>
        /// Works in two connected phases. The first loads and validates the grouping, then the user
        /// confirms in a message that lists the originals that return to open. The second performs
        /// the undo. A failure in either phase has already been reported, and the method simply
        /// returns.
        /// </summary>
        private void Desfazer_Agrupamento()
        {
            var objDesfazer = new Negocios.Financeiro.Baixa.Desfazer_Agrupamento(Util.Sessao.Sessao_Atual);

            if (!_Executar_Desfazer(objDesfazer, () =>
            {
                var erro1 = objDesfazer.Carregar(
                    Titulo_Pagar_Pkey,
                    Negocios.Financeiro.eNatureza_Titulo.Pagar);

                // Validar runs only when Carregar returned no error; otherwise the Carregar error
                // is returned as is.
                return erro1 ?? objDesfazer.Validar();
            }))
                return;

            //confirmação + aviso do que ficará órfão
            var msg = new StringBuilder();
            msg.AppendLine($"Desfazer o agrupamento do título {objDesfazer.Documento} (ID {objDesfazer.Titulo_ID}, {objDesfazer.Valor_Emissao:C2})?");
            msg.AppendLine();
            msg.AppendLine("Estes títulos voltam a ficar em aberto:");

            foreach(var o in objDesfazer.Originais)
                msg.AppendLine($"   • ID {o.Titulo_ID} - {o.Documento}: {o.Movimento_Valor:C2}");

            msg.AppendLine();
            msg.Append($"O título {objDesfazer.Documento} será apagado, sem volta.");

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(msg.ToString()) != DialogResult.Yes)
                return;

            // Runs on a new connection, because the first phase's connection was closed and
            // detached in _Executar_Desfazer.
            if (!_Executar_Desfazer(objDesfazer, () =>
                objDesfazer.Desfazer(GetType().FullName)))
                return;

            Util.Mensagem.Exibir_Informacao($"Agrupamento desfeito. {objDesfazer.Originais.Count} título(s) voltaram a ficar em aberto.");
            // The grouped title is deleted by the undo, so the form closes with OK and Movimutou
            // tells the caller to refresh.
            Movimentou = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>Executa uma operação do Desfazer_Agrupamento com conexão, tratando o erro</summary>
        private bool _Executar_Desfazer(Negocios.Financeiro.Baixa.Desfazer_Agrupamento objDesfazer, Func<Exception> fOperacao)
        {
            ConexaoSqlClient myConexao = null;
            Exception erro = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objDesfazer.Conexao = myConexao;
                erro = fOperacao();
            }
            catch (Exception err)
            {
                erro = err;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                objDesfazer.Conexao = null;
            }

            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the linked title in a modal child form with the same editability. If the child
        /// closed with OK or reports Movimutou, this form sets its own flag and reloads its
        /// renegotiation list.
        /// </summary>
        private void Abrir_Titulo_Vinculado(int iID, string sPkey)
        {
            //nao fecha a tela! Abre o vinculado num modal, por cima

            Util.Trabalho.Iniciar(true);
            frmTitulo_Pagar objForm = new frmTitulo_Pagar(myEditavel);
            // Carregar shows its own load errors, so the child form still opens even when the load
            // failed.
            objForm.Carregar(new clsTitulo_Pagar { ID = iID, Pkey = sPkey });
            Util.Trabalho.Descansar();

            if (objForm.ShowDialog(this) == DialogResult.OK || objForm.Movimentou)
            {
                Movimentou = true;
                Carregar_Renegociacao(); //lista desta tela (pai) pode ter mudado
            }
        }

        /// <summary>
        /// Reloads the title into a separate instance by ID and Pkey and pushes only its header
        /// values into the Geral tab. myTitulo itself is not replaced. Movimutou is set before the
        /// reload, so the caller refreshes even if the reload fails.
        /// </summary>
        private void Atualizar_Valores()
        {
            //teve movimentações (baixa ou estorno), interface deste título será atualizada
            Movimentou = true;

            //Recarrega o título e atualiza a aba Geral
            var objTituloAtual = new Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar(
                Util.Sessao.Sessao_Atual.ID,
                Util.Logon.String_Conexao,
                new clsTitulo_Pagar { ID = myTitulo.Cabecalho.Titulo.ID, Pkey = myTitulo.Cabecalho.Titulo.Pkey });

            Exception erro = objTituloAtual.Carregar();

            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                return;
            }

            //atualiza a aba Geral
            myUscTitulo_Pagar_Geral.Atualizar_Valores(objTituloAtual.Cabecalho.Titulo);
        }

		/// <summary>
		/// Returns true only when the save succeeded. bRecarregar is true for Salvar e Manter, so
		/// the form reloads the saved record. Salvar e Fechar passes false because the form closes
		/// right after.
		/// </summary>
		private bool Salvar(bool bRecarregar)
		{
			//Validação
            clsRestricoes obRestricoes = new clsRestricoes();
		    myUscTitulo_Pagar_Geral.Validar(obRestricoes);
            myUscTitulo_Pagar_MasInfo.Validar(obRestricoes);

            // Restrictions from both tabs are gathered first. When there are any,
            // obRestricoes.Validar decides whether saving may go on, and false aborts before
            // anything is written.
            if (obRestricoes.Count > 0)
            {
                if (!obRestricoes.Validar(string.Empty, string.Empty, $"{this.GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()"))
                    return false;
            }

            //Salva
		    Util.Trabalho.Iniciar(true);
            Exception erroSalvar = _Salvar(bRecarregar);
		    
            //Processa o resultado
            if (erroSalvar != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erroSalvar);
		    }

            //Conclui
            Util.Trabalho.Descansar();
		    return erroSalvar == null;
		}

        /// <summary>
        /// The steps run in a fixed order: filial into the header, then the Geral tab, then
        /// MaisInfo, then the title itself. The first error stops the chain and is returned.
        /// </summary>
        private Exception _Salvar(bool bRecarregar)
        {
            myTitulo.Cabecalho.Titulo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;

            //Abas do título
            Exception erroSalvar = myUscTitulo_Pagar_Geral.Salvar();

            if (erroSalvar == null)
                erroSalvar = myUscTitulo_Pagar_MasInfo.Salvar();

            //Salva o título
            if (erroSalvar == null)
            {
                erroSalvar = myTitulo.Salvar();

                if (erroSalvar == null)
                {
                    if (bRecarregar)
                    {
                        // The reload goes through Carregar, which reports its own errors. A failed
                        // reload therefore does not change the null returned for a successful
                        // save.
                        Carregar(myTitulo.Cabecalho.Titulo);
                    }

                    return erroSalvar;
                }
                else
                {
                    return erroSalvar;
                }
            }
            else
            {
                return erroSalvar;
            }
        }

        #endregion
    }
}
