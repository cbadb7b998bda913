/*
 * Edits one improvement-process record. Construction builds the UI, fills the status and
 * return-type combos and the department filter, and registers the required fields. When the form
 * is shown with a non-empty ID, it loads the record through clsKaizen into the header fields, a
 * team table and two image sliders. The team lives in an in-memory DataTable that the Adicionar
 * and Remover buttons edit; Salvar writes it back, with the main fields, inside one transaction.
 * Photos work differently: each open or delete is written at once through clsKaizen_Arquivo, apart
 * from Salvar, and every slider image keeps its file ID in Tag so a later delete can find the
 * stored record.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Idiomas;
using static BriveVan.Util;
using CALTARIX.Winforms.Componentes;
using static CALTARIX.Winforms.Componentes.EVRANOCadastro;
using System.Drawing;
using BriveVan;

namespace BriveVan.Qualidade
{
    public partial class frmKaizen : DevExpress.XtraEditors.XtraForm
    {
        #region +[Atributos Inicializáveis]

        /// <summary>
        /// Team members shown in gridControl_Equipe. Codigo is the primary key, so Rows.Contains
        /// can reject duplicates. Salvar reads the team back through gridView_Equipe, so only rows
        /// present here are saved.
        /// </summary>
        private DataTable myDt_Equipe;

        /// <summary>
        /// Key of the record being edited. It must be set before the form is shown, because the
        /// Shown handler reads it to decide whether to load. An empty value means a new record, and
        /// it is also what Salvar and the image methods send as the process ID.
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private string myID = string.Empty;

        #endregion

        #region +[Métodos]

        public frmKaizen()
        {
            // Inicializar_Componentes has to run before any load, because Carregar positions
            // combos whose items it fills and adds rows to the table it creates.
            InitializeComponent();
            Inicializar_Componentes();

            // Loading is deferred to Shown so the caller can assign ID after the constructor
            // returns.
            this.Shown += (s, e) =>
            {
                if (!string.IsNullOrWhiteSpace(myID))
                    Carregar();
            };

            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;

            simpleButton_Foto_Antes_Abrir.Click += SimpleButton_Foto_Antes_Abrir_Click;
            simpleButton_Foto_Antes_Salvar.Click += SimpleButton_Foto_Antes_Salvar_Click;
            simpleButton_Foto_Antes_Excluir.Click += SimpleButton_Foto_Antes_Excluir_Click;

            simpleButton_Foto_Melhoria_Abrir.Click += SimpleButton_Foto_Melhoria_Abrir_Click;
            simpleButton_Foto_Melhoria_Salvar.Click += SimpleButton_Foto_Melhoria_Salvar_Click;
            simpleButton_Foto_Melhoria_Excluir.Click += SimpleButton_Foto_Melhoria_Excluir_Click; 
        }

        /// <summary>
        /// The stored file is deleted first, using the ID kept in the image's Tag. The image leaves
        /// the slider only if that delete did not throw; on an exception the error is reported and
        /// the image stays visible.
        /// </summary>
        private void SimpleButton_Foto_Melhoria_Excluir_Click(object sender, EventArgs e)
        {
            if (imageSlider_Fotos_Melhoria.CurrentImage == null)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmKaizen___ImagemNaoSelecionada);
            }
            else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Mensagens_Telas.frmKaizen___ImagemExcluirPerguntar) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    Excluir_Imagem(imageSlider_Fotos_Melhoria.CurrentImage.Tag.ToString());
                    imageSlider_Fotos_Melhoria.Images.RemoveAt(imageSlider_Fotos_Melhoria.CurrentImageIndex);
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex);
                }
            }
        }

        private void SimpleButton_Foto_Melhoria_Salvar_Click(object sender, EventArgs e)
        {
            Salvar_Imagem(imageSlider_Fotos_Melhoria);
        }

        private void SimpleButton_Foto_Melhoria_Abrir_Click(object sender, EventArgs e)
        {
            Abrir_Imagem(clsKaizen_Arquivo.eTipo_Arquivo.Imagem_Melhoria);
        }

        private void SimpleButton_Foto_Antes_Abrir_Click(object sender, EventArgs e)
        {
            Abrir_Imagem(clsKaizen_Arquivo.eTipo_Arquivo.Imagem_Situacao_Atual);
        }

        /// <summary>
        /// Same flow as the improvement-photo delete, applied to the current-situation slider.
        /// </summary>
        private void SimpleButton_Foto_Antes_Excluir_Click(object sender, EventArgs e)
        {
            if (imageSlider_Fotos_Atual.CurrentImage == null)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmKaizen___ImagemNaoSelecionada);
            }
            else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Mensagens_Telas.frmKaizen___ImagemExcluirPerguntar) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    Excluir_Imagem(imageSlider_Fotos_Atual.CurrentImage.Tag.ToString());
                    imageSlider_Fotos_Atual.Images.RemoveAt(imageSlider_Fotos_Atual.CurrentImageIndex);
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex);
                }
            }
        }

        private void SimpleButton_Foto_Antes_Salvar_Click(object sender, EventArgs e)
        {
            Salvar_Imagem(imageSlider_Fotos_Atual);
        }

        private void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gridView_Equipe.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um colaborador primeiro.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção do colaborador?") == DialogResult.No)
                return;

            // The focused row is found again in myDt_Equipe by its Codigo value rather than by the
            // row handle. Single quotes are doubled so a code such as O'B stays a valid filter
            // literal, O''B.
            DataRow objDr_Remover = myDt_Equipe.Select($"Codigo = '{gridView_Equipe.GetRowCellValue(gridView_Equipe.FocusedRowHandle, "Codigo")?.ToString().Replace("'", "''")}'")[0];
            if (objDr_Remover != null)
                myDt_Equipe.Rows.Remove(objDr_Remover);

            // Reassigning the DataSource makes the grid show the table after the removal.
            gridControl_Equipe.DataSource = myDt_Equipe;
        }

        /// <summary>
        /// Opens a search over active Employee rows (empl_inativo = 0), filtered and ordered by
        /// description, and uses only the first key found. That employee is loaded to get Codigo
        /// and Nome. The connection is closed whether or not the search returned a choice.
        /// </summary>
        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            CALTARIXBuscaSimples objBusca = new CALTARIXBuscaSimples();
            objBusca.Adicionar_Coluna("empl_code", "Código");
            objBusca.Adicionar_Coluna("empl_desc", "Colaborador");
            objBusca.CALTARIX_Campo_Chave = "empl_pkey";
            objBusca.CALTARIX_Campo_Filtrado = "empl_desc";
            objBusca.CALTARIX_Campo_Ordenacao = "empl_desc";
            objBusca.CALTARIX_Complemento_WHERE = "empl_inativo = 0";
            objBusca.CALTARIX_Tabela = "Employee";
            objBusca.CALTARIX_Titulo_Cadastro = "Equipe";
            objBusca.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;

            if (objBusca.Buscar(objConexao))
            {
                clsFuncionario objFun = new clsFuncionario(Sessao.Sessao_Atual, objConexao);
                objFun.ID = objBusca.CALTARIX_Chaves_Localizadas[0];
                objFun.Carregar();

                // Contains works only because Criar_DataSet_Equipe sets Codigo as the primary key.
                // Picking someone already in the team is ignored without a message.
                if (!myDt_Equipe.Rows.Contains(objFun.Codigo))
                {
                    DataRow objDr = myDt_Equipe.NewRow();
                    objDr["Codigo"] = objFun.Codigo;
                    objDr["Colaborador"] = objFun.Nome;
                    myDt_Equipe.Rows.Add(objDr);
                    gridControl_Equipe.DataSource = myDt_Equipe;
                }
            }

            objConexao.Fechar();
            objConexao = null;
        }




        /// <summary>
        /// Sets up the whole screen once, before any record is loaded. It fills the combos, locks
        /// the issue date, loads departments, creates the team table and registers the fields that
        /// validation checks.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Configura Indentificação da Guideline.
            Guidelines.Ajustar_UI_Tela_Alreraa(this,
                                                Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                                                Guidelines.eTipo_Acao_Confirmacao.Salvar,
                                                Guidelines.eTipo_Acao_Desistencia.Fechar,
                                                Salvar,
                                                Fechar);

            //Formata controles
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True
            };
            gridView_Equipe.CALTARIX_Ajustar_UI(objAtributos);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // One stored procedure returns two result sets. Table 0 holds the statuses (kaist_id,
            // kaist_nome) and table 1 the return types (kaitp_id, kaitp_nome).
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_frmManutencao_Kaizen_Carregar_Filtros");
            objConexao.Carregar_Stored_Procedure(objSP);

            comboBoxEdit_Situacao.Properties.BeginUpdate();
            foreach (DataRow objDr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item is a Dicionario pairing an ID with its name. Carregar positions the
                // combo by that ID, and Salvar reads the ID back with Dicionario.Pegar_Chave.
                comboBoxEdit_Situacao.Properties.Items.Add(new Dicionario(objDr["kaist_id"].ToString(), objDr["kaist_nome"].ToString()));
            }
            comboBoxEdit_Situacao.Properties.EndUpdate();

            comboBoxEdit_Tipo_Retorno.Properties.BeginUpdate();
            foreach (DataRow objDr in objSP.Retorno_DataSet.Tables[1].Rows)
            {
                comboBoxEdit_Tipo_Retorno.Properties.Items.Add(new Dicionario(objDr["kaitp_id"].ToString(), objDr["kaitp_nome"].ToString()));
            }
            comboBoxEdit_Tipo_Retorno.Properties.EndUpdate();


            // A new record takes its issue date from the server clock and cannot edit it. Carregar
            // overwrites the date with the stored one.
            dateEdit_Emissao.DateTime = objConexao.Pegar_Data_Servidor();
            dateEdit_Emissao.Enabled = false;

            //Imagens
            simpleButton_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
            simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;

            simpleButton_Foto_Antes_Abrir.Image = CALTARIX.Resources.Icones_16.Pasta_Aberta;
            simpleButton_Foto_Antes_Excluir.Image = CALTARIX.Resources.Icones_16.Excluir;
            simpleButton_Foto_Antes_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar_Como;

            simpleButton_Foto_Melhoria_Abrir.Image = CALTARIX.Resources.Icones_16.Pasta_Aberta;
            simpleButton_Foto_Melhoria_Excluir.Image = CALTARIX.Resources.Icones_16.Excluir;
            simpleButton_Foto_Melhoria_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar_Como;

            // With no "all" option, the user must pick a specific department.
            uscFiltro_Departamento_ComboBoxEdit_Dept.Permitir_Opcao_Todos = false;
            // Uses the same connection before it is closed just below.
            uscFiltro_Departamento_ComboBoxEdit_Dept.Carregar(objConexao);

            objConexao.Fechar();

            // Created here so it exists before Carregar runs from the Shown handler.
            myDt_Equipe = Criar_DataSet_Equipe();

            xtraTabPage_Geral.Image = CALTARIX.Resources.Icones_16.Lista_1;
            xtraTabPage_Equipe.Image = CALTARIX.Resources.Icones_16.Usuario_Grupo;
            xtraTabPage_Fotos_Situacao_Atual.Image = CALTARIX.Resources.Icones_16.Webcam_1;
            xtraTabPage_Fotos_Melhoria.Image = CALTARIX.Resources.Icones_16.Webcam_1;

            //Inicializa Controle de validação de campos.
            evranoCadastro_Validar.Setar_Form_Controlado(this);
            // These are the fields checked by Executar_Validar_Cadastro. Observações and the
            // estimated return are not registered, so they may be left empty.
            evranoCadastro_Validar.Adicionar_Controle_Validado(dateEdit_Prazo);
            evranoCadastro_Validar.Adicionar_Controle_Validado(comboBoxEdit_Tipo_Retorno);
            evranoCadastro_Validar.Adicionar_Controle_Validado(comboBoxEdit_Situacao);
            evranoCadastro_Validar.Adicionar_Controle_Validado(textEdit_Titulo);
            evranoCadastro_Validar.Adicionar_Controle_Validado(memoEdit_Situacao);
            evranoCadastro_Validar.Adicionar_Controle_Validado(memoEdit_Melhoria);
            evranoCadastro_Validar.Adicionar_Controle_Validado(uscFiltro_Funcionario_Persistencia_Simples_Piloto.Controle_Persistencia_Simples);
            evranoCadastro_Validar.Adicionar_Controle_Validado(uscFiltro_Departamento_ComboBoxEdit_Dept.Controle_ComboBoxEdit);

            evranoCadastro_Validar.Executar_Validar_Cadastro();
        }

        /// <summary>
        /// Fills the form from the stored record identified by myID. If clsKaizen.Carregar returns
        /// false, the controls keep their initial values. The record's connection is closed in
        /// either case.
        /// </summary>
        private void Carregar()
        {
            clsKaizen objKaizen = new clsKaizen(Sessao.Sessao_Atual, Logon.String_Conexao);
            objKaizen.ID = myID;

            // The status combo stays editable for every record that is loaded, unless the completion
            // check below locks it.
            comboBoxEdit_Situacao.Enabled = true;
            if (objKaizen.Carregar())
            {
                textEdit_Documento.Text = objKaizen.ID;
                dateEdit_Emissao.DateTime = objKaizen.Data_Emissao;
                dateEdit_Prazo.DateTime = objKaizen.Prazo;
                
                // The return type may be absent on a stored record, so its combo is positioned
                // only when one exists.
                if (objKaizen.Tipo_Retorno != null)
                    Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Tipo_Retorno, objKaizen.Tipo_Retorno.ID);

                Util.Diversos.Posicionar_comboBoxEdit(comboBoxEdit_Situacao, objKaizen.Status.ID);
                // A status flagged as a conclusion locks the status combo. The Enabled = true set
                // above keeps every other loaded record editable.
                if (objKaizen.Status.Status_Conclusao)
                    comboBoxEdit_Situacao.Enabled = false;

                textEdit_Titulo.Text = objKaizen.Titulo;
                memoEdit_Situacao.Text = objKaizen.Situacao_Atual;
                memoEdit_Melhoria.Text = objKaizen.Melhoria;
                memoEdit_Observacoes.Text = objKaizen.Observacoes;

                uscFiltro_Funcionario_Persistencia_Simples_Piloto.Funcionario = objKaizen.Piloto;
                uscFiltro_Departamento_ComboBoxEdit_Dept.Departamento = objKaizen.Departamento;
                evranoTextEditNumero_Retorno.Valor = objKaizen.Retorno_Estimado;

                // DateTime.MinValue stands for "not closed", which leaves the field blank.
                // Otherwise the date is shown as day/month/year hour:minute.
                if (objKaizen.Data_Encerramento != DateTime.MinValue)
                    textEdit_Data_Conclusao.Text = objKaizen.Data_Encerramento.ToString("dd/MM/yyyy HH:mm");

                //Carrega Equipe
                foreach (clsFuncionario objFun in objKaizen.Equipe)
                {
                    DataRow dr = myDt_Equipe.NewRow();
                    dr["Codigo"] = objFun.Codigo;
                    dr["Colaborador"] = objFun.Nome;
                    myDt_Equipe.Rows.Add(dr);
                }
                gridControl_Equipe.DataSource = myDt_Equipe;

                //Carrega Fotos
                foreach (clsKaizen_Arquivo objKa in objKaizen.Arquivos)
                {
                    if (objKa.Tipo_Arquivo == clsKaizen_Arquivo.eTipo_Arquivo.Imagem_Situacao_Atual)
                        Carregar_Foto(objKa, imageSlider_Fotos_Atual);
                    else if (objKa.Tipo_Arquivo == clsKaizen_Arquivo.eTipo_Arquivo.Imagem_Melhoria)
                        Carregar_Foto(objKa, imageSlider_Fotos_Melhoria);
                    else
                        Carregar_Foto(objKa, imageSlider_Fotos_Atual);
                }

                // Validation runs again now that the required fields have values.
                evranoCadastro_Validar.Executar_Validar_Cadastro();
            }
            objKaizen.Conexao.Fechar();
            objKaizen = null;
        }

        /// <summary>
        /// Decodes the Base64 content and appends it to the slider. The ID goes into the Tag of the
        /// last image, the one just added: with two images already present, Count becomes 3 and
        /// index 2 is tagged. The delete handlers rely on that Tag.
        /// </summary>
        private void Carregar_Foto(clsKaizen_Arquivo objKaizen_Arquivo, DevExpress.XtraEditors.Controls.ImageSlider imageSlider_Fotos)
        {
            imageSlider_Fotos.Images.Add(CALTARIX.Funcoes.Imagens.Converter_Base64_Para_Image(objKaizen_Arquivo.Base64));
            imageSlider_Fotos.Images[imageSlider_Fotos.Images.Count - 1].Tag = objKaizen_Arquivo.ID;
        }



        /// <summary>
        /// Runs only when validation passes and the user confirms. The object is built from the
        /// controls, then saved, its team is rebuilt and any conclusion is applied, all inside one
        /// transaction. On success the transaction commits and the form closes with OK. On any
        /// exception it rolls back, stops the busy indicator, reports the error and stays open so
        /// the user can retry.
        /// </summary>
        private void Salvar()
        {
            if (evranoCadastro_Validar.Executar_Validar_Cadastro(true))
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myID) == DialogResult.No)
                    return;

                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsKaizen objObjeto = new clsKaizen(Sessao.Sessao_Atual, objConexao);
                objObjeto.ID = myID;
                objObjeto.Prazo = dateEdit_Prazo.DateTime;
                objObjeto.Tipo_Retorno = new clsKaizen_Tipo_Retorno(Sessao.Sessao_Atual) { ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Tipo_Retorno.SelectedItem) };
                // Only the ID is set here, so Status_Conclusao is not known until Status.Carregar
                // runs below.
                objObjeto.Status = new clsKaizen_Status(Sessao.Sessao_Atual, objConexao) { ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Situacao.SelectedItem) };
                objObjeto.Titulo = textEdit_Titulo.Text.Trim();
                objObjeto.Situacao_Atual = memoEdit_Situacao.Text.Trim();
                objObjeto.Melhoria = memoEdit_Melhoria.Text.Trim();
                objObjeto.Piloto = uscFiltro_Funcionario_Persistencia_Simples_Piloto.Funcionario;
                objObjeto.Departamento = uscFiltro_Departamento_ComboBoxEdit_Dept.Departamento;
                objObjeto.Retorno_Estimado = evranoTextEditNumero_Retorno.Valor;
                objObjeto.Observacoes = memoEdit_Observacoes.Text;

                try
                {
                    objConexao.Transacao_Begin();

                    objObjeto.Salvar();

                    // The team is replaced rather than merged: existing links are reset, and then
                    // each grid row is added again.
                    objObjeto.Resetar_Equipe();
                    // Walks the grid's data rows by index 0 to DataRowCount - 1, reading each
                    // Codigo from the view.
                    for (int i = 0; i <= gridView_Equipe.DataRowCount - 1; i++)
                    {
                        clsFuncionario objFun = new clsFuncionario();
                        // The employee ID is the fixed text "01001" followed by the grid code. For
                        // example, code 123 becomes 01001123.
                        objFun.ID = "01001" + gridView_Equipe.GetRowCellValue(i, "Codigo").ToString();
                        objObjeto.Adicionar_Colaborador(objFun);
                    }

                    objObjeto.Status.Carregar();
                    // A status flagged as a conclusion makes Concluir_Processo run in the same
                    // transaction, so a failure there also rolls back the save.
                    if (objObjeto.Status.Status_Conclusao)
                        objObjeto.Concluir_Processo();

                    objConexao.Transacao_Commit();

                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    objConexao.Transacao_Rollback();
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex);
                }
            }
        }


        private void Fechar()
        {
            // Cancel lets the caller know nothing was saved by this form.
            DialogResult = DialogResult.Cancel;
            Close();
        }




        /// <summary>
        /// Builds the in-memory team table. The column names match the grid columns' FieldName
        /// values, so binding needs no mapping. Codigo, a string, is the primary key that enables
        /// Rows.Contains and blocks duplicate members.
        /// </summary>
        private DataTable Criar_DataSet_Equipe()
        {
            DataTable dt = new DataTable();

            DataColumn dc_PK = new DataColumn("Codigo", typeof(string));
            dt.Columns.Add(dc_PK);
            dt.PrimaryKey = new DataColumn[] { dc_PK };

            DataColumn dc_NumeroProposta = new DataColumn("Colaborador", typeof(string));
            dt.Columns.Add(dc_NumeroProposta);          

            return dt;
        }

        /// <summary>
        /// Exports the slider's current image to a file the user chooses, always encoded as PNG.
        /// Nothing in the database changes, and failures are reported instead of thrown.
        /// </summary>
        private void Salvar_Imagem(DevExpress.XtraEditors.Controls.ImageSlider imageSlider_Fotos)
        {
            if (imageSlider_Fotos.CurrentImage == null)
            {
                Util.Mensagem.Exibir_Aviso(Mensagens_Telas.frmKaizen___ImagemNaoSelecionada);
            }
            else
            {
                saveFileDialog_Fotos.Title = "Salvar Como...";
                saveFileDialog_Fotos.AddExtension = true;
                saveFileDialog_Fotos.Filter = "Arquivo de Imagem PNG|*.png";
                if (saveFileDialog_Fotos.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        imageSlider_Fotos.CurrentImage.Save(saveFileDialog_Fotos.FileName, System.Drawing.Imaging.ImageFormat.Png);
                        Util.Mensagem.Exibir_Informacao(Mensagens_Telas.frmKaizen___ImagemSalva);
                    }
                    catch (Exception ex)
                    {
                        Util.Erros.Processar_Erro(ex, Mensagens_Telas.frmKaizen___ImagemErroSalvar);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the stored file identified by sID under the current process ID, using its own
        /// connection from the connection string and then closing it. Exceptions reach the calling
        /// handler, which then keeps the image in the slider.
        /// </summary>
        private void Excluir_Imagem(string sID)
        {
            clsKaizen_Arquivo objOrdem_Foto = new clsKaizen_Arquivo(Sessao.Sessao_Atual, Logon.String_Conexao);
            objOrdem_Foto.ID = sID;
            objOrdem_Foto.Kaizen = new clsKaizen(Sessao.Sessao_Atual) { ID = myID };
            objOrdem_Foto.Excluir();
            objOrdem_Foto.Conexao.Fechar();
            objOrdem_Foto = null;
        }

        /// <summary>
        /// The chosen file is stored in the database before it is shown. If Salvar throws, no image
        /// is added to a slider and the error is reported.
        /// </summary>
        private void Abrir_Imagem(clsKaizen_Arquivo.eTipo_Arquivo Tipo_Arquivo)
        {
            openFileDialog_Fotos.Title = "Carregar Imagem";
            openFileDialog_Fotos.AddExtension = true;
            openFileDialog_Fotos.Filter = "Arquivo de Imagem PNG|*.png";
            if (openFileDialog_Fotos.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                    clsKaizen_Arquivo objKa = new clsKaizen_Arquivo(Sessao.Sessao_Atual, objConexao, openFileDialog_Fotos.FileName);
                    objKa.Tipo_Arquivo = Tipo_Arquivo;
                    objKa.Kaizen = new clsKaizen(Sessao.Sessao_Atual) { ID = myID };
                    objKa.Salvar();

                    // On success the new image is appended and made current, so the user sees it
                    // at once. It uses the same routing as Carregar, with unknown types going to
                    // the current-situation slider.
                    if (Tipo_Arquivo == clsKaizen_Arquivo.eTipo_Arquivo.Imagem_Situacao_Atual)
                    {
                        Carregar_Foto(objKa, imageSlider_Fotos_Atual);
                        imageSlider_Fotos_Atual.CurrentImageIndex = imageSlider_Fotos_Atual.Images.Count - 1;
                    }
                    else if (Tipo_Arquivo == clsKaizen_Arquivo.eTipo_Arquivo.Imagem_Melhoria)
                    {
                        Carregar_Foto(objKa, imageSlider_Fotos_Melhoria);
                        imageSlider_Fotos_Melhoria.CurrentImageIndex = imageSlider_Fotos_Melhoria.Images.Count - 1;
                    }
                    else
                    {
                        Carregar_Foto(objKa, imageSlider_Fotos_Atual);
                        imageSlider_Fotos_Atual.CurrentImageIndex = imageSlider_Fotos_Atual.Images.Count - 1;
                    }
                    objConexao.Fechar();
                    objConexao = null;
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex, Mensagens_Telas.frmKaizen___ImagemErroSalvar);
                }
            }
        }

        #endregion
    }
}
