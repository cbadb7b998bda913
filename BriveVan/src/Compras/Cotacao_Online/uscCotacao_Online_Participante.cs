/*
 * Manages, in a read-only grid bound to myParticipantes, the suppliers taking part in an online
 * quotation. Carregar fills the list from a stored procedure for the given quotation, and the
 * ribbon buttons then add suppliers picked in a search dialog or related by item type, remove one
 * or all, open supplier registration, and print the focused supplier's report. Every add path
 * reloads each supplier, copies its fields into a clsParticipante, and skips IDs already present
 * in the grid's ID column. CALTARIX_Bloquear switches the ribbon to its locked layout, in which at
 * most the picked-supplier addition stays available.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Cadastros.Compras.Manutencao_Fornecedores;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Cotacao_Online
{
    public partial class uscCotacao_Online_Participante : XtraUserControl
    {
        /// <summary>
        /// Returns the live list, not a copy, so callers see later adds and removals; after
        /// Carregar it is a different list object from any reference obtained before.
        /// </summary>
        public List<clsParticipante> Participantes
        {
            get { return myParticipantes; }
        }
        /// <summary>
        /// Starts empty and is bound to the grid in Inicializar_Componentes, so participants added
        /// before Carregar still appear.
        /// </summary>
        private List<clsParticipante> myParticipantes = new List<clsParticipante>();

        private clsCotacao_Online myCotacao_Online = null;

        public uscCotacao_Online_Participante()
        {
           InitializeComponent();
           // Handlers are attached only after InitializeComponent, because the buttons exist only
           // once it has run.
           this.barButtonItem_Adicionar_Avulso.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Adicionar_Avulso_ItemClick);
           this.barButtonItem_Adicionar_Tipo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Adicionar_Tipo_ItemClick);
           this.barButtonItem_Remover_Selecionado.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem_Remover_Selecionado_ItemClick);
           // Clearing every participant needs the same generic permission as adding; when Validar
           // fails nothing is removed. Clear empties the bound list in place, so RefreshDataSource
           // is enough and no rebinding is needed.
           this.barButtonItem_Remover_Todos.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e) { 
               clsRestricoes objRestricoes = new clsRestricoes();
               objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_CTONL_ADIC_PARTICIP");
               if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
               { return; }
               this.myParticipantes.Clear();
               this.gridControl_Participantes.RefreshDataSource();
           };

           this.barButtonItem_Novo_Fornecedor.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e) {
               // The busy state ends before ShowDialog, so it does not last through the modal
               // session; the new supplier is not added to the participants.
               Trabalho.Iniciar(true);

               frmCad_Fornecedor frm = new frmCad_Fornecedor();
               frm.Novo();
               Trabalho.Descansar();
               frm.ShowDialog();
           };

           this.barButtonItem_Imprimir.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e) {
               // A negative handle means no data row is focused, so there is nothing to print.
               if (this.gridView_Participantes.FocusedRowHandle < 0)
                   return;

               // ID is the hidden column holding the participant's supplier ID.
               string strFornecedor = this.gridView_Participantes.GetFocusedRowCellValue("ID").ToString();

               // Crystal Reports selection formula limiting the report to this quotation and one
               // supplier; for quotation ID 42 and supplier "A1" it becomes
               // {Cotacao_Online.ctonl_id}=42 and
               // {Cotacao_Online_Participantes.confr_dist_fkey}='A1'. The supplier key is quoted
               // as text, the quotation ID is not.
               string strCondicao_Formato = "{Cotacao_Online.ctonl_id}=" + this.myCotacao_Online.ID + " " +
                                            "and {Cotacao_Online_Participantes.confr_dist_fkey}='" + strFornecedor + "'";

               CALTARIXCrystalReports objImpressao = new CALTARIXCrystalReports();
               objImpressao.CALTARIX_SelectionFormula = strCondicao_Formato;
               // Failures come back as a returned exception rather than being thrown, so they are
               // checked here and passed to the common error handler.
               Exception excErro = objImpressao.CALTARIX_Renderizar_e_Exibir("Cotacao_Online.rpt", "");
               if (excErro != null)
               {
                   Erros.Processar_Erro(excErro, null);
               }
           };

           // Runs last so the ribbon images, button visibility and grid binding override the
           // designer defaults.
           this.Inicializar_Componentes();
        }

        /// <summary>
        /// Adds the suppliers that the stored procedure relates to the current quotation through
        /// its items' types. One connection serves the query and every supplier load and is closed
        /// at the end. Rows whose supplier is already in the grid, or whose supplier fails to load,
        /// are skipped, so a second run adds nothing new. Nothing is written to the database here.
        /// </summary>
        public void Adicionar_Participante_Por_Tipo()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objStored = new Stored_Procedure("sp_uscCotacao_Online_Participante_Carregar_Relacao_Tipo_Fornecedor");
            objStored.Adicionar_Parametro("@conit_ctonl_id", SqlDbType.Int, myCotacao_Online.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored);
            foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                int intRow;
                // The duplicate check reads the grid's ID column rather than the list, so it
                // depends on the grid being bound to myParticipantes.
                if (!this.gridView_Participantes.CALTARIX_Procurar_ID("ID", dr["cotpf_dist_fkey"].ToString(), out intRow))
                {
                    clsFornecedor objFornecedor = new clsFornecedor(Sessao.Sessao_Atual, objConexao);
                    objFornecedor.ID = dr["cotpf_dist_fkey"].ToString();
                    if (objFornecedor.Carregar())
                    {
                        clsParticipante objParticipante = new clsParticipante();
                        objParticipante.ID = objFornecedor.ID;
                        objParticipante.Codigo = objFornecedor.Codigo;
                        objParticipante.Razao_Social = objFornecedor.Razao_Social;
                        objParticipante.Fantasia = objFornecedor.Fantasia;
                        objParticipante.UF = objFornecedor.Endereco_Comercial.UF;
                        objParticipante.Email = objFornecedor.Pegar_Email_Contatos_Participante_Cotacao_Online();
                        myParticipantes.Add(objParticipante);
                    }
                }
            }
            this.gridControl_Participantes.RefreshDataSource();
            objConexao.Fechar();
        }

        /// <summary>
        /// The busy indicator wraps the whole query-and-load loop.
        /// </summary>
        private void BarButtonItem_Adicionar_Tipo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           Trabalho.Iniciar(true);
           this.Adicionar_Participante_Por_Tipo();
           Trabalho.Descansar();
        }

        private void BarButtonItem_Remover_Selecionado_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        { 
            if (this.gridView_Participantes.FocusedRowHandle < 0)
                return;

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_CTONL_ADIC_PARTICIP");
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
            { return; }

            // View row handles follow the grid's sorting and filtering, so the handle is
            // translated to an index in the bound list; with the grid sorted by Fantasia, for
            // example, focused handle 0 may be list index 3.
            int intRowHandle = this.gridView_Participantes.GetDataSourceRowIndex(this.gridView_Participantes.FocusedRowHandle);

            clsParticipante objParticipante = myParticipantes[intRowHandle];

            // Unlike adding to an in-progress quotation, removal only changes the in-memory list.
            this.myParticipantes.Remove(objParticipante);
            this.gridControl_Participantes.RefreshDataSource();
        }

        /// <summary>
        /// Adds the suppliers picked in the search dialog; when the dialog returns false nothing
        /// happens.
        /// </summary>
        private void BarButtonItem_Adicionar_Avulso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_CTONL_ADIC_PARTICIP");
            if (!objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
            { return; }

            List<clsFornecedor> objLstFornecedores = new List<clsFornecedor>();
            if (this.caltarixFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out objLstFornecedores))
            {
               Trabalho.Iniciar(true);
               
               ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
               // The quotation shares this connection while participants are inserted below and is
               // detached again before the connection is closed.
               if (this.myCotacao_Online != null)
                  this.myCotacao_Online.Conexao = objConexao;

               foreach (clsFornecedor objFornecedor in objLstFornecedores)
               {
                  int intRow;
                  if (!this.gridView_Participantes.CALTARIX_Procurar_ID("ID", objFornecedor.ID, out intRow))
                  {
                     // Each picked supplier is reloaded by ID, so all copied fields, including the
                     // commercial address UF and contact e-mail, come from the database.
                     clsFornecedor objFornecedorCarregar = new clsFornecedor(Sessao.Sessao_Atual, objConexao);
                     objFornecedorCarregar.ID = objFornecedor.ID;
                     if (objFornecedorCarregar.Carregar())
                     {
                        clsParticipante objParticipante = new clsParticipante();
                        objParticipante.ID = objFornecedorCarregar.ID;
                        objParticipante.Codigo = objFornecedorCarregar.Codigo;
                        objParticipante.Razao_Social = objFornecedorCarregar.Razao_Social;
                        objParticipante.Fantasia = objFornecedorCarregar.Fantasia;
                        objParticipante.UF = objFornecedorCarregar.Endereco_Comercial.UF;
                        objParticipante.Email = objFornecedorCarregar.Pegar_Email_Contatos_Participante_Cotacao_Online();
                        myParticipantes.Add(objParticipante);

                        // A participant is written to the database immediately only when the
                        // quotation is already online (in progress). Otherwise it lives only in myParticipantes,
                        // which callers read through Participantes.
                        if (this.myCotacao_Online != null && myCotacao_Online.Situacao == clsCotacao_Online.eSituacao.Em_Andamento)
                        { 
                            clsCotacao_Online_Participantes objParticipanteRegistrar = new clsCotacao_Online_Participantes(Sessao.Sessao_Atual, objConexao);
                            objParticipanteRegistrar.Cotacao_Online = myCotacao_Online;
                            // Only the ID is needed to link the supplier to the quotation, so a
                            // bare object built with a null session is passed.
                            objParticipanteRegistrar.Fornecedor = new clsFornecedor(null)
                            {
                                ID = objFornecedor.ID
                            };
                            try
                            {
                               objParticipanteRegistrar.Inserir();
                            }
                            catch (Exception excErro)
                            {
                               // When the insert fails, the participant is taken out of the list
                               // again so the grid matches what was stored; the loop then carries
                               // on with the next supplier.
                               myParticipantes.Remove(objParticipante);
                               Erros.Processar_Erro(excErro, null);
                            }
                        }
                    }
                  }
               }
               this.gridControl_Participantes.RefreshDataSource();

               if (this.myCotacao_Online != null)
                  this.myCotacao_Online.Conexao = null;
               objConexao.Fechar();
               Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Replaces the participant list with the suppliers already registered for the quotation.
        /// </summary>
        public void Carregar(clsCotacao_Online objCotacao_Online)
        { 
           // The quotation is stored here, and printing, loading by type and CALTARIX_Bloquear all
           // read its members. Calling any of them before Carregar throws a
           // NullReferenceException.
           this.myCotacao_Online = objCotacao_Online;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objStored = new Stored_Procedure("sp_uscCotacao_Online_Participante_Carregar");
            objStored.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.Int, objCotacao_Online.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored);
            // A new list replaces the old one, so anything added earlier is dropped; the grid is
            // rebound below because it still points at the old list.
            myParticipantes = new List<clsParticipante>();
            foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                clsFornecedor objFornecedor = new clsFornecedor(Sessao.Sessao_Atual, objConexao);
                objFornecedor.ID = (dr["confr_dist_fkey"].ToString());
                if (objFornecedor.Carregar())
                {
                    clsParticipante objParticipante = new clsParticipante();
                    objParticipante.ID = objFornecedor.ID;
                    objParticipante.Codigo = objFornecedor.Codigo;
                    objParticipante.Razao_Social = objFornecedor.Razao_Social;
                    objParticipante.Fantasia = objFornecedor.Fantasia;
                    objParticipante.UF = objFornecedor.Endereco_Comercial.UF;
                    objParticipante.Email = objFornecedor.Pegar_Email_Contatos_Participante_Cotacao_Online();
                    myParticipantes.Add(objParticipante);
                }
            }
            this.gridControl_Participantes.DataSource = myParticipantes;
            this.gridControl_Participantes.RefreshDataSource();
            objConexao.Fechar();
        }

        /// <summary>
        /// Sets up ribbon images, initial button visibility and the read-only grid styling.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.ribbonControl.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbonControl.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Printing stays hidden until CALTARIX_Bloquear shows it. Adding by item type starts
            // hidden as well.
            this.barButtonItem_Imprimir.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // Image indexes refer to the small and large image collections assigned just above.
            this.barButtonItem_Adicionar_Avulso.ImageIndex = 16;
            this.barButtonItem_Adicionar_Avulso.LargeImageIndex = 16;
            this.barButtonItem_Adicionar_Tipo.ImageIndex = 16;
            this.barButtonItem_Adicionar_Tipo.LargeImageIndex = 16;
            this.barButtonItem_Adicionar_Tipo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_Remover_Selecionado.ImageIndex = 18;
            this.barButtonItem_Remover_Selecionado.LargeImageIndex = 18;
            this.barButtonItem_Remover_Todos.ImageIndex = 3;
            this.barButtonItem_Remover_Todos.LargeImageIndex = 3;
            this.barButtonItem_Novo_Fornecedor.ImageIndex = 3;
            this.barButtonItem_Novo_Fornecedor.LargeImageIndex = 3;

            // The grid is read-only, with wrapped headers, zebra rows and only horizontal lines;
            // the filter row, footer, group panel, row indicator and checkbox selection are all
            // off.
            var objAtributos = new ExtGridView.GridView_Atributos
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
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            this.gridView_Participantes.CALTARIX_Ajustar_UI(objAtributos);
            this.gridControl_Participantes.DataSource = myParticipantes;
        }


        /// <summary>
        /// Switches the ribbon to its locked layout: supplier registration is hidden and printing
        /// is shown. For a quotation in progress the ERP_CPRS_CTLINE_OFFLINE parameter decides
        /// whether picked suppliers may still be added; in every other state the add/remove group
        /// is hidden.
        /// </summary>
        public void CALTARIX_Bloquear()
        {
            this.barButtonItem_Novo_Fornecedor.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_Imprimir.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            if (myCotacao_Online.Situacao == clsCotacao_Online.eSituacao.Em_Andamento)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                string strAtualizar_Automaticamente = clsParametro.Pegar(objConexao, "ERP_CPRS_CTLINE_OFFLINE", "").Valor;

                // With "1" only Adicionar Avulso remains, so suppliers can still join a running
                // quotation and are inserted at once; any other value hides the whole group.
                if (strAtualizar_Automaticamente == "1")
                {
                    this.ribbonPageGroup_Relacao.Visible = true;
                    this.barButtonItem_Adicionar_Avulso.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    this.barButtonItem_Adicionar_Tipo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    this.barButtonItem_Remover_Selecionado.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    this.barButtonItem_Remover_Todos.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else
                    this.ribbonPageGroup_Relacao.Visible = false;

                objConexao.Fechar();
            }
            else
                this.ribbonPageGroup_Relacao.Visible = false;



        }       
    }
}
