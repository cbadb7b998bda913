/*
 * Backs the online quotation editor: it keeps an in-memory list of quoted items bound to the grid,
 * lets the user add, edit, remove or retype them, and writes everything in one transaction when
 * the save action fires. The caller sets ID and calls Carregar to open an existing quotation, may
 * call Duplicar afterwards to turn it into a new one, or calls Preencher_Por_Requisicao to seed
 * items from purchase requisitions. Items removed from the grid are queued by ID so Salvar can
 * delete them before it writes the remaining items and rewrites the participant list.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Compras.Cotacao_Online
{
    public partial class frmCotacao_Online : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empty means a new quotation; Carregar reads by it, the Respostas tab passes it on,
        /// Salvar writes to it and stores the saved header's ID back.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Maps each type name shown in the Tipo combo to its ID as text; "&lt;NÃO DEFINIDO&gt;"
        /// maps to "-1", which Salvar turns into no type.
        /// </summary>
        Dictionary<string, string> myDicionatio_Tipos = new Dictionary<string, string>();
        /// <summary>
        /// Data source of gridControl_Itens; grid rows are turned back into indexes of this list
        /// with GetDataSourceRowIndex, so the list and the grid must stay in step through
        /// RefreshDataSource.
        /// </summary>
        List<clsItem> myItens = new List<clsItem>();
        /// <summary>
        /// IDs of items already stored in the database that the user removed; Salvar deletes each
        /// one before saving the remaining items.
        /// </summary>
        List<string> myItens_Exclusao = new List<string>();
        /// <summary>
        /// Child controls created once with the form and hosted inside the placeholder user
        /// controls by Inicializar_Componentes; Duplicar replaces the participant one.
        /// </summary>
        uscCotacao_Online_Participante myUscCotacao_Online_Participante = new uscCotacao_Online_Participante();
        uscCotacao_Online_Respostas myUscCotacao_Online_Respostas = new uscCotacao_Online_Respostas();
        uscCotacao_Online_Questionario myUscCotacao_Online_Questionario = new uscCotacao_Online_Questionario();

        /// <summary>
        /// Handlers are wired before Inicializar_Componentes, which loads the type list and filial
        /// lookup, so the form is ready but empty until Carregar or Preencher_Por_Requisicao fills
        /// it.
        /// </summary>
        public frmCotacao_Online()
        {
            InitializeComponent();

            this.simpleButton_Item_Adicionar.Click += SimpleButton_Item_Adicionar_Click;
            this.simpleButton_Item_Editar.Click += SimpleButton_Item_Editar_Click;
            this.simpleButton_Item_Remover.Click += SimpleButton_Item_Remover_Click;
            this.simpleButton_Copiar.Click += SimpleButton_Copiar_Click;

            tabbedControlGroup_Tabs.SelectedPageChanged += TabbedControlGroup_Tabs_SelectedPageChanged;
            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;

            Inicializar_Componentes();
        }
        /// <summary>
        /// Builds a plain-text summary of every item, a block of lines per item followed by a blank
        /// line, and puts it on the clipboard.
        /// </summary>
        void SimpleButton_Copiar_Click(object sender, EventArgs e)
        {
            StringBuilder listString = new StringBuilder();

            foreach (clsItem item in myItens)
            {
                listString.AppendLine("CÓDIGO: " + item.Codigo);
                listString.AppendLine("DESCRIÇÃO: " + item.Descricao);
                listString.AppendLine($"QTDE: {item.Quantidade}");

                // The deadline line is written only for a positive Prazo; for example Prazo 15
                // gives "PRAZO: 15 Dias", while 0 or a negative value leaves the line out.
                if (item.Prazo > 0)
                    listString.AppendLine($"PRAZO: {item.Prazo:N0} Dias");

                listString.AppendLine();
            }

            // Clipboard access can throw, for example when another process holds the clipboard, so
            // failure is shown as a message instead of propagating.
            try
            {
                Clipboard.SetText(listString.ToString());
                Util.Mensagem.Exibir_Informacao("Resumo copiado com sucesso.");
            }
            catch (Exception)
            {
                Util.Mensagem.Exibir_Erro("Ocorreu um erro ao tentar copiar o texto para a área de transferência.");
            }
        }
        /// <summary>
        /// Only the Tipo column is editable (see Inicializar_Componentes), so this keeps the hidden
        /// Tipo_ID in step with the chosen name and flags the item so Salvar rewrites it.
        /// </summary>
        void GridView_Itens_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            clsItem myItem = myItens[gridView_Itens.GetDataSourceRowIndex(e.RowHandle)];

            if (e.Column.FieldName == "Tipo")
            {
                // The combo hides its text editor, so the value is one of the names loaded into it
                // and therefore a key of myDicionatio_Tipos.
                view.SetRowCellValue(e.RowHandle, "Tipo_ID", myDicionatio_Tipos[e.Value.ToString()]);
                myItem.Alterado = true;
            }
        }
        /// <summary>
        /// The answers are reloaded each time the Respostas tab is selected, wrapped in the busy
        /// indicator, using the current ID.
        /// </summary>
        void TabbedControlGroup_Tabs_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
        {
            if (e.Page == layoutControlGroup_Resposta)
            {
                Util.Trabalho.Iniciar(true);

                myUscCotacao_Online_Respostas.ID = ID;
                myUscCotacao_Online_Respostas.Carregar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Items with an ID were stored before and are queued for deletion at save time; items
        /// never saved are simply dropped from the list. Nothing reaches the database until Salvar.
        /// </summary>
        void SimpleButton_Item_Remover_Click(object sender, EventArgs e)
        {
            // Evitar null
            if (gridView_Itens.FocusedRowHandle < 0)
                return;

            // Verificar se realmente exclui
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            // Localizar item
            clsItem myItem = myItens[gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle)];

            // Evitar null
            if (!myItem.ID.IsNullOrWhiteSpace())
                myItens_Exclusao.Add(myItem.ID);

            // Remover item
            myItens.Remove(myItem);
            gridControl_Itens.RefreshDataSource();
        }
        /// <summary>
        /// Opens the item dialog pre-filled from the focused item and, on OK, copies the dialog
        /// back into the same item and marks it changed so Salvar updates it.
        /// </summary>
        void SimpleButton_Item_Editar_Click(object sender, EventArgs e)
        {
            if (gridView_Itens.FocusedRowHandle < 0)
                return;

            clsItem myItem = myItens[gridView_Itens.GetDataSourceRowIndex(gridView_Itens.FocusedRowHandle)];
            frmCotacao_Online_Item myForm = new frmCotacao_Online_Item();

            // Carregar produto
            if (!gridView_Itens.GetFocusedRowCellValue("Prod_Pkey").ToString().IsNullOrWhiteSpace())
            {
                // A linked product is reloaded by its Pkey on its own connection, closed right
                // after, so the dialog shows the full product object rather than just the key.
                CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsProduto myProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, myCon);
                myProduto.Pkey = myItem.Prod_Pkey;
                myProduto.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Pkey);

                myForm.Produto = myProduto;

                myCon.Fechar();
            }
            else
            {
                myForm.Produto = null;
            }

            // Tipo_ID is passed to the dialog; _Atualizar_Item later reads both Tipo and Tipo_ID
            // back from it.
            myForm.Tipo_ID = myItem.Tipo_ID;
            myForm.Codigo = myItem.Codigo;
            myForm.Descricao = myItem.Descricao;
            myForm.UN = myItem.UN;
            myForm.Quantidade = myItem.Quantidade;
            myForm.Prazo = myItem.Prazo;
            myForm.Observacoes = myItem.Observacoes;

            // Confirmar registro
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                // Marking the item changed is what makes Salvar rewrite an item that already has
                // an ID; without it the edit would be skipped.
                myItem.Alterado = true;
                _Atualizar_Item(myForm, myItem);

                // Atualizar grid
                gridControl_Itens.RefreshDataSource();
            }

            myForm.Dispose();
        }
        /// <summary>
        /// New items have an empty ID, which alone is enough for Salvar to insert them, so Alterado
        /// stays false here.
        /// </summary>
        void SimpleButton_Item_Adicionar_Click(object sender, EventArgs e)
        {
            // Apresentar form
            frmCotacao_Online_Item myForm = new frmCotacao_Online_Item();

            // Confirmar registro
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                // Criar novo item
                clsItem myItem = new clsItem();

                myItem.Alterado = false;

                _Atualizar_Item(myForm, myItem);

                // Adicionar a lista
                myItens.Add(myItem);

                // Atualizar grid
                gridControl_Itens.RefreshDataSource();
            }

            myForm.Dispose();
        }
        /// <summary>
        /// Copies the dialog's values into an item; a chosen product sets Prod_Pkey and the
        /// Vinculado flag shown in the grid, no product clears both.
        /// </summary>
        void _Atualizar_Item(frmCotacao_Online_Item objForm, clsItem objItem)
        {
            if (objForm.Produto != null)
            {
                objItem.Prod_Pkey = objForm.Produto.Pkey;
                objItem.Vinculado = true;
            }
            else
            {
                objItem.Prod_Pkey = string.Empty;
                objItem.Vinculado = false;
            }

            objItem.Codigo = objForm.Codigo;
            objItem.Descricao = objForm.Descricao;
            objItem.Prazo = objForm.Prazo;
            objItem.Quantidade = objForm.Quantidade;
            objItem.Tipo = objForm.Tipo;
            objItem.Tipo_ID = objForm.Tipo_ID;
            objItem.UN = objForm.UN;
            objItem.Observacoes = objForm.Observacoes;
        }

        /// <summary>
        /// Sets up the form once: save action, read-only header fields, hosted child controls, grid
        /// behaviour, the Tipo combo and the filial lookup. The period group and the Respostas and
        /// Questionamentos tabs start hidden; Carregar may show them.
        /// </summary>
        void Inicializar_Componentes()
        {
            // Config.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, new System.Action(Salvar), false);
            // Dates only make sense for a stored quotation, so the period group stays hidden here
            // and in Duplicar.
            this.layoutControlGroup_Periodo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            this.textEdit_Documento.ReadOnly = true;

            this.simpleButton_Item_Adicionar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Adicionar, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            this.simpleButton_Item_Editar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Editar, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            this.simpleButton_Item_Remover.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Remover, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // Carregar controles
            myUscCotacao_Online_Participante.Dock = DockStyle.Fill;
            xtraUserControl_Participantes.Controls.Add(myUscCotacao_Online_Participante);

            xtraUserControl_Respostas.Controls.Add(myUscCotacao_Online_Respostas);

            myUscCotacao_Online_Questionario.Dock = DockStyle.Fill;
            xtraUserControl_Questionamento.Controls.Add(myUscCotacao_Online_Questionario);

            // GRID Atributos
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos myAtributos_GridView = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };

            // Ajustar grid
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, myAtributos_GridView);
            // Leaves Tipo as the only editable grid column; every other field changes only through
            // the item dialog.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, false, new string[] { "Tipo" });
            // The list itself is the data source, so later additions and removals need
            // RefreshDataSource to appear.
            gridControl_Itens.DataSource = myItens;

            // TextEdits
            textEdit_Emissao.ReadOnly = true;
            textEdit_Inicio.ReadOnly = true;
            textEdit_Fim.ReadOnly = true;

            // Ocultar
            this.layoutControlGroup_Resposta.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_Questionamentos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Consulta
            CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // ComboBoxEdit
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox myRepositoryItemComboBox
                = gridControl_Itens.RepositoryItems.Add("ComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemComboBox;

            // Ajustar combobox
            myRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // The default entry is added first so it heads the combo; its "-1" ID is the same
            // sentinel used in Carregar, Preencher_Por_Requisicao and Salvar.
            DataSet myDataSet = Objetos.clsCotacao_Online_Tipo.Carregar_Todos(myCon);

            // Item padrão            
            myRepositoryItemComboBox.Items.Add("<NÃO DEFINIDO>");
            myDicionatio_Tipos.Add("<NÃO DEFINIDO>", "-1");

            // Carregar tipos
            foreach (DataRow myRow in myDataSet.Tables[0].Rows)
            {
                // Names become dictionary keys, so two types sharing a name would make
                // Dictionary.Add throw an ArgumentException here.
                myRepositoryItemComboBox.Items.Add(myRow["contp_nome"].ToString());
                myDicionatio_Tipos.Add(myRow["contp_nome"].ToString(), myRow["contp_id"].ToString());
            }

            gridView_Itens.Columns["Tipo"].ColumnEdit = myRepositoryItemComboBox;
            gridControl_Itens.RepositoryItems.Add(myRepositoryItemComboBox);

            // The filial lookup is loaded without an "all" option, so a quotation is tied to a
            // single filial.
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(myCon);

            myCon.Fechar();

            // Validação
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.memoEdit_Objetivo, string.Empty);

            // The memo for Objetivo is the only control registered, and Salvar stops when
            // validation fails.
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        /// <summary>
        /// Reads the quotation whose ID was set by the caller and fills header fields, tabs,
        /// participants and the item list; if Carregar on the object returns false nothing is
        /// filled, and the connection is still closed.
        /// </summary>
        public void Carregar()
        {
            // Consultar cotação
            CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsCotacao_Online myObj = new Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, myCon);
            myObj.ID = this.ID;

            // Answers exist only once the quotation has started, so the Respostas tab appears for
            // Em_Andamento or Encerrada and stays hidden otherwise.
            if (myObj.Carregar())
            {
                // Apresentar resposta
                if (myObj.Situacao == Objetos.clsCotacao_Online.eSituacao.Em_Andamento ||
                    myObj.Situacao == Objetos.clsCotacao_Online.eSituacao.Encerrada)
                    this.layoutControlGroup_Resposta.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                else
                    this.layoutControlGroup_Resposta.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Questionamento
                myUscCotacao_Online_Questionario.Carregar(myObj);
                this.layoutControlGroup_Questionamentos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                // Campos
                this.textEdit_Documento.Text = myObj.Numero;
                this.textEdit_Emissao.Text = myObj.Data_Emissao.ToString("dd/MM/yyyy");

                // DateTime.MinValue stands for a date not yet set and is shown as "Não Iniciada";
                // the end date also shows the time, for example "05/03/2024 17:30".
                if (myObj.Data_Inicio == DateTime.MinValue)
                    this.textEdit_Inicio.Text = "Não Iniciada";
                else
                    this.textEdit_Inicio.Text = myObj.Data_Inicio.ToString("dd/MM/yyyy");

                if (myObj.Data_Fim == DateTime.MinValue)
                    this.textEdit_Fim.Text = "Não Iniciada";
                else
                    this.textEdit_Fim.Text = myObj.Data_Fim.ToString("dd/MM/yyyy HH:mm");

                this.memoEdit_Objetivo.Text = myObj.Objetivo;
                this.memoEdit_Observacoes.Text = myObj.Observacoes_Internas;

                this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial = myObj.Filial;

                // Carregar participantes
                myUscCotacao_Online_Participante.Carregar(myObj);

                // Only a quotation that has not started can be changed: for any other state the
                // confirm button is hidden, the item buttons are disabled, participants are locked
                // and the grid becomes read-only.
                if (myObj.Situacao != Objetos.clsCotacao_Online.eSituacao.Nao_Iniciada)
                {
                    // Esconder botão
                    this.CALTARIX_Pegar_Botao_Confirmacao().Visible = false;

                    // Bloquear a edição
                    this.simpleButton_Item_Adicionar.Enabled = false;
                    this.simpleButton_Item_Editar.Enabled = false;
                    this.simpleButton_Item_Remover.Enabled = false;

                    myUscCotacao_Online_Participante.CALTARIX_Bloquear();
                    gridView_Itens.OptionsBehavior.Editable = false;
                }

                // Carregar itens
                foreach (Objetos.clsCotacao_Online_Item myItem in myObj.Itens)
                {
                    // Criar cópia
                    clsItem myClasseItem = new clsItem();
                    // Loaded items keep their database ID and start unchanged, so Salvar skips
                    // them unless an edit or a type change flags them.
                    myClasseItem.Alterado = false;

                    // Dados do item
                    myClasseItem.ID = myItem.ID;

                    if (myItem.Produto != null)
                    {
                        myClasseItem.Prod_Pkey = myItem.Produto.Pkey;
                        myClasseItem.Vinculado = true;
                    }
                    else
                    {
                        myClasseItem.Prod_Pkey = string.Empty;
                        myClasseItem.Vinculado = false;
                    }

                    myClasseItem.Codigo = myItem.Produto_Codigo;
                    myClasseItem.Descricao = myItem.Produto_Descricao;
                    myClasseItem.Prazo = myItem.Produto_Prazo_Dias;
                    myClasseItem.Quantidade = myItem.Produto_Quantidade;

                    // Tipo
                    if (myItem.Cotacao_Online_Tipo != null)
                    {
                        // Items without a type get the "<NÃO DEFINIDO>" name and "-1" ID, matching
                        // the combo's default entry.
                        myClasseItem.Tipo = myItem.Cotacao_Online_Tipo.Nome;
                        myClasseItem.Tipo_ID = myItem.Cotacao_Online_Tipo.ID;
                    }
                    else
                    {
                        myClasseItem.Tipo = "<NÃO DEFINIDO>";
                        myClasseItem.Tipo_ID = "-1";
                    }

                    myClasseItem.UN = myItem.Produto_Unidade_Medida;
                    myClasseItem.Observacoes = myItem.Produto_Observacao;

                    // Adicionar na lista
                    myItens.Add(myClasseItem);
                }
            }

            myCon.Fechar();
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        /// <summary>
        /// Turns the loaded quotation into a new one: the cleared ID makes Salvar create a new
        /// header, and items with cleared IDs are inserted again under it.
        /// </summary>
        public void Duplicar()
        {
            // Apagar IDs
            this.ID = string.Empty;
            this.textEdit_Documento.Text = string.Empty;
            this.textEdit_Emissao.Text = string.Empty;

            // Participantes
            this.xtraUserControl_Participantes.Controls.Clear();

            // A fresh participant control replaces the loaded one, so the copy starts with no
            // participants.
            myUscCotacao_Online_Participante = new uscCotacao_Online_Participante();
            myUscCotacao_Online_Participante.Dock = DockStyle.Fill;

            this.xtraUserControl_Participantes.Controls.Add(myUscCotacao_Online_Participante);

            // Ocultar
            this.layoutControlGroup_Periodo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_Questionamentos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // Limpar IDs dos itens
            foreach (clsItem myItem in myItens)
            {
                myItem.ID = string.Empty;
                myItem.Alterado = false;
            }

            // Habilitar confirmar
            this.CALTARIX_Pegar_Botao_Confirmacao().Visible = true;
        }

        /// <summary>
        /// Runs validation, then saves the header, deletes removed items, saves new or changed
        /// items and replaces all participants inside one transaction; on success the form closes
        /// with OK, on any exception the transaction is rolled back and the error is reported.
        /// </summary>
        void Salvar()
        {
            // Executar validação
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // Iniciar espera
            this.CALTARIX_Trabalho_Iniciar();

            // Iniciar transação
            CALTARIX.ConexaoSqlClient myCon;

            // The connection is opened on its own so a connection failure can stop the busy
            // indicator and return before any transaction exists.
            try
            {
                myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }

            try
            {
                // Salvar novo
                BriveVan.Objetos.clsCotacao_Online myObj = new Objetos.clsCotacao_Online(Util.Sessao.Sessao_Atual, myCon);
                myObj.ID = this.ID;
                myObj.Objetivo = this.memoEdit_Objetivo.Text.Trim();
                myObj.Observacoes_Internas = this.memoEdit_Observacoes.Text;
                myObj.Filial = caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial;

                // The header is saved first inside the transaction so that new items can point to
                // it through Cotacao_Online.
                myCon.Transacao_Begin();

                myObj.Salvar();

                // Excluir os itens removidos da lista
                foreach (string myID in myItens_Exclusao)
                {
                    BriveVan.Objetos.clsCotacao_Online_Item myObjItem = new Objetos.clsCotacao_Online_Item(Util.Sessao.Sessao_Atual, myCon);
                    myObjItem.ID = myID;
                    myObjItem.Excluir();
                }

                // Salvar itens
                foreach (clsItem myItem in myItens)
                {
                    // Criar novo item
                    BriveVan.Objetos.clsCotacao_Online_Item myObjetoItem = new Objetos.clsCotacao_Online_Item(Util.Sessao.Sessao_Atual, myCon);

                    // Caso o ID esteja preenchido é necessário verificar se esse item tem alterações
                    if (myItem.ID.IsNullOrWhiteSpace() || (!myItem.ID.IsNullOrWhiteSpace() && myItem.Alterado))
                    {
                        // Se houver alterações no item, carregar os dados do item existente
                        if (myItem.Alterado && !myItem.ID.IsNullOrWhiteSpace())
                            myObjetoItem.ID = myItem.ID;
                        else
                            myObjetoItem.Cotacao_Online = myObj;

                        // Tipo
                        if (myItem.Tipo_ID != "-1")
                            myObjetoItem.Cotacao_Online_Tipo = new Objetos.clsCotacao_Online_Tipo(null) { ID = myItem.Tipo_ID };
                        else
                            myObjetoItem.Cotacao_Online_Tipo = null;

                        // Prod_Pkey
                        if (!myItem.Prod_Pkey.IsNullOrWhiteSpace())
                            myObjetoItem.Produto = new Objetos.clsProduto() { Pkey = myItem.Prod_Pkey };
                        else
                            myObjetoItem.Produto = null;

                        // Existing changed items are addressed by their own ID, while new items
                        // are attached to the header; unchanged items with an ID are not written
                        // at all.
                        myObjetoItem.Produto_Codigo = myItem.Codigo;
                        myObjetoItem.Produto_Descricao = myItem.Descricao;
                        myObjetoItem.Produto_Observacao = myItem.Observacoes;
                        myObjetoItem.Produto_Prazo_Dias = myItem.Prazo;
                        myObjetoItem.Produto_Quantidade = myItem.Quantidade;
                        myObjetoItem.Produto_Unidade_Medida = myItem.UN;

                        // The linked requisition reference is always set, carrying whatever
                        // Requisicao_Vinculada_ID the item holds, including an unset one for items
                        // not created from a requisition.
                        myObjetoItem.Requisicao_Compra_Vinculada = new Objetos.clsRequisicao_Compra(null) { ID = myItem.Requisicao_Vinculada_ID };

                        myObjetoItem.Salvar();
                    }
                }

                // Limpar participantes
                myObj.Excluir_Participantes();

                // Salvar participantes
                foreach (clsParticipante myItem in myUscCotacao_Online_Participante.Participantes)
                {
                    // Participants are not diffed: all existing ones are deleted just above and
                    // the current list from the control is inserted again.
                    Objetos.clsCotacao_Online_Participantes myObjParticipante = new Objetos.clsCotacao_Online_Participantes(Util.Sessao.Sessao_Atual, myCon);
                    myObjParticipante.Cotacao_Online = myObj;
                    myObjParticipante.Fornecedor = new Objetos.clsFornecedor() { ID = myItem.ID };

                    myObjParticipante.Inserir();
                }

                myCon.Transacao_Commit(false);
                // The ID is taken back only after the commit, so a second save from this
                // same form updates that header instead of creating another.
                this.ID = myObj.ID;
                myCon.Fechar();

                // Parar espera
                this.CALTARIX_Trabalho_Descansar();

                // Fechar
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                if (myCon.Em_Transacao)
                    myCon.Transacao_Rollback();

                this.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Appends one item per requisition, reloading each one by ID on a shared connection so its
        /// product, quantity and delivery date come from the database.
        /// </summary>
        public void Preencher_Por_Requisicao(List<Objetos.clsRequisicao_Compra> listRequisicoes)
        {
            CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            foreach (Objetos.clsRequisicao_Compra myRequisicaoTemp in listRequisicoes)
            {
                Objetos.clsRequisicao_Compra myRequisicao = new Objetos.clsRequisicao_Compra(Util.Sessao.Sessao_Atual, myCon);
                myRequisicao.ID = myRequisicaoTemp.ID;
                myRequisicao.Carregar();

                clsItem myItem = new clsItem();
                myItem.Requisicao_Vinculada_ID = myRequisicao.ID;

                // A requisition with a product fills code, description and unit from the product;
                // one without a product gets "N/A", its free-text product description and "UN".
                if (myRequisicao.Produto != null)
                {
                    myItem.Prod_Pkey = myRequisicao.Produto.Pkey;
                    myItem.Vinculado = true;

                    myItem.Codigo = myRequisicao.Produto.Codigo;
                    myItem.Descricao = myRequisicao.Produto.Descricao;
                    myItem.UN = myRequisicao.Produto.Unidade_Medida.ID;
                }
                else
                {
                    myItem.Prod_Pkey = string.Empty;
                    myItem.Vinculado = false;

                    myItem.Codigo = "N/A";
                    myItem.Descricao = myRequisicao.Produto_Avulso;
                    myItem.UN = "UN";
                }

                if (myRequisicao.Data_Entrega != DateTime.MinValue)
                {
                    // Prazo is the number of days from the server's current date to the delivery
                    // date, rounded to the nearest whole number by Convert.ToInt32 with ties going
                    // to the even value: 10.5 days gives 10, 11.5 gives 12, and a past delivery
                    // date gives a negative value. Without a delivery date Prazo defaults to 1.
                    TimeSpan myPeriodo = myRequisicao.Data_Entrega - myCon.Pegar_Data_Servidor();
                    myItem.Prazo = Convert.ToInt32(myPeriodo.TotalDays);
                }
                else
                    myItem.Prazo = 1;

                myItem.Quantidade = myRequisicao.Quantidade;
                // Requisitions carry no quotation type, so each item starts as undefined with the
                // "-1" sentinel.
                myItem.Tipo = "<NÃO DEFINIDO>";
                myItem.Tipo_ID = "-1";

                myItem.Observacoes = myRequisicao.Observacoes;

                // Adicionar item na lista
                myItens.Add(myItem);
                gridControl_Itens.RefreshDataSource();
            }

            myCon.Fechar();
        }
    }
}
