/*
 * Edits the delivery address, reference and observations of a purchase order header, and shows its
 * approval history in a grid. The constructor builds the designer layout, then
 * Inicializar_Componentes sets up the grid, embeds the address editor, loads the fiscal history
 * lookup, and either registers the address fields for validation or locks the editors. Carregar
 * copies the header into the editors and loads the approvals, and Salvar writes the editors back
 * into the same Pedido_Compra object. Novo or Carregar must therefore run before Salvar.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;

using BriveVan._Util.Seguranca;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Negocios.Compras.Pedido_Compra;

using CALTARIX;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class uscPedido_Compra_Outros : UserControl
    {
        /// <summary>
        /// Reads and writes the memo editor's text directly, so it always matches what the user
        /// sees.
        /// </summary>
        public string Observacoes { get => memoEdit_OBservacoes.Text; set => memoEdit_OBservacoes.Text = value; }

        /// <summary>
        /// Set by Novo or Carregar. Salvar dereferences it through Cabecalho, so calling Salvar
        /// before either of them throws a NullReferenceException, which Salvar rethrows.
        /// </summary>
        Pedido_Compra myPedido_Compra;

        /// <summary>
        /// True only while Carregar runs _Carregar. The reset sits inside the try, so an exception
        /// from _Carregar leaves it true.
        /// </summary>
        bool myCarregando = false;
        /// <summary>
        /// Fixed at construction. Inicializar_Componentes reads it once to choose between
        /// registering fields for validation and locking the editors.
        /// </summary>
        bool myEditavel = false;

        /// <summary>
        /// The composite address editor embedded in the xtraUserControl_Endereco placeholder.
        /// _Carregar, Carregar_Endereco_Entrega_por_Filial and Salvar all read or write the address
        /// through its properties.
        /// </summary>
        BriveVan.Componentes.CALTARIXEndereco_Completo myEndereco = new Componentes.CALTARIXEndereco_Completo();

        public uscPedido_Compra_Outros(bool bEditavel)
        {
            // Assigned before Inicializar_Componentes runs, because that method branches on it.
            myEditavel = bEditavel;
            InitializeComponent();
            Inicializar_Componentes();


            // Both history buttons are enabled only when the lookup holds a value that is neither
            // null nor DBNull. Clearing the lookup disables them again.
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                object valor = caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Controle_SearchLookUpEdit.EditValue;
                simpleButton_Historico_Aplicar.Enabled = valor != null && valor != DBNull.Value;
                simpleButton_Historico_Somar.Enabled = valor != null && valor != DBNull.Value;
            };
            simpleButton_Historico_Aplicar.Click += (s, e) =>
            {
                if (caltarixFiltro_Historico_Fiscal_searchLookUpEdit != null)
                {
                    // Replaces the whole memo text with the selected history text.
                    memoEdit_OBservacoes.Text = caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_Historico;
                }
            };
            simpleButton_Historico_Somar.Click += (s, e) =>
            {
                if (caltarixFiltro_Historico_Fiscal_searchLookUpEdit != null)
                {
                    // Appends the history text after a single space, then trims. For example, an
                    // empty memo plus "ABC" gives " ABC", which trims to "ABC", so there is no
                    // leading space. Trailing spaces of the combined text are also removed.
                    memoEdit_OBservacoes.Text = (memoEdit_OBservacoes.Text + " " + caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_Historico).Trim();
                }
            };
        }

        private void Inicializar_Componentes()
        {
            #region Configurações

            // These grid options are applied in one call through the CALTARIX_Ajustar_UI extension
            // on the approvals view.
            GridView_Atributos objProp = new GridView_Atributos();
            objProp.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objProp.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            objProp.Quebrar_Linha_Row = false;
            objProp.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objProp.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            objProp.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            objProp.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            objProp.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            objProp.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objProp.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            objProp.Exibir_Checkbox_Selecao = false;
            objProp.Exibir_Foco_Na_Selecao = true;
            objProp.Exibir_Painel_Busca = false;

            gridView_Aprovacoes.CALTARIX_Ajustar_UI(objProp);

            #endregion
            #region Endereco

            // The reference point and coordinates are hidden before the editor is placed in its
            // container.
            myEndereco.CALTARIX_Esconder_Ponto_Referencia();
            myEndereco.CALTARIX_Esconder_Latitude_Longitude();
            xtraUserControl_Endereco.Controls.Add(myEndereco);

            #endregion

            #region Fiscal
            // Both buttons start disabled until the lookup's EditValueChanged handler sees a
            // non-null value.
            simpleButton_Historico_Aplicar.Enabled = false;
            simpleButton_Historico_Somar.Enabled = false;
            // The connection is used only to load the lookup's list and is closed right after. The
            // filter marks Pedido_de_Compra as Obrigatorio and the other four document kinds as
            // Proibido.
            var conexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);            
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_Carregar(conexao, new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros()
            {
                Pedido_de_Compra = BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Obrigatorio,
                Nota_Fiscal = BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido,
                Orcamento = BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido,
                Ordem_de_Servico = BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido,
                Pedido_de_Venda = BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit.Filtros.eObr_Hifs.Proibido
            });
            conexao.Fechar();
            #endregion

            #region CALTARIXValidacao

            // Only in editable mode are the address fields registered with caltarixValidacao. In
            // read-only mode nothing is registered here, and the editors are locked instead.
            if (myEditavel == true)
            {
                // Each label is the group caption plus the field name, for example "Endereço para
                // Entrega - Logradouro". The call with false after registration runs an initial
                // validation pass over these seven fields.
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco.TextEdit_Logradouro, layoutControlGroup_Entrega.Text + " - Logradouro");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco.TextEdit_Numero, layoutControlGroup_Entrega.Text + " - Número");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco.TextEdit_Bairro, layoutControlGroup_Entrega.Text + " - Bairro");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco.TextEdit_CEP, layoutControlGroup_Entrega.Text + " - CEP");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco.TextEdit_Cidade, layoutControlGroup_Entrega.Text + " - Cidade");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco.TextEdit_Pais, layoutControlGroup_Entrega.Text + " - País");
                caltarixValidacao.CALTARIX_Adicionar_Controle(myEndereco.ComboBoxEdit_UF, layoutControlGroup_Entrega.Text + " - UF");
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                // In read-only mode, every editor of these six kinds on this control is locked
                // through extension methods.
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_MemoEdit(true);
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
            }
            #endregion
        }

        /// <summary>
        /// Stores the order for a later Salvar. The reference and observations are prefilled only
        /// for the one customization ID checked here. Otherwise the editors keep their current
        /// contents, and the address is never touched.
        /// </summary>
        public void Novo(Pedido_Compra pedido_compra)
        {
            myPedido_Compra = pedido_compra;
            if (BriveVan.Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
            {
                BriveVan.Negocios.Compras.Pedido_Compra.Pedido_Compra_Cabecalho pedido_cab = myPedido_Compra.Cabecalho;
                textEdit_Referente.Text = pedido_cab.Pedido.Referencia;
                memoEdit_OBservacoes.Text = pedido_cab.Pedido.Observacoes;
            }
        }

        /// <summary>
        /// Reports failure by returning the exception instead of throwing it, so null means the
        /// load succeeded and callers must check the result.
        /// </summary>
        public Exception Carregar(Pedido_Compra pedido_compra)
        {
            try
            {
                myPedido_Compra = pedido_compra;
                myCarregando = true;

                _Carregar(myPedido_Compra.Cabecalho);

                myCarregando = false;

                return null;
            }
            catch(Exception ex)
            {
                return ex;
            }
        }

        void _Carregar(Pedido_Compra_Cabecalho cabecalho)
        {
            // Reads through the chain Endereco_Entrega, then Cidade, then UF or Pais. A null
            // anywhere in that chain throws here, and Carregar catches the exception and returns
            // it.
            myEndereco.Logradouro = cabecalho.Pedido.Endereco_Entrega.Logradouro;
            myEndereco.Numero = cabecalho.Pedido.Endereco_Entrega.Numero;
            myEndereco.Bairro = cabecalho.Pedido.Endereco_Entrega.Bairro;
            myEndereco.CEP = cabecalho.Pedido.Endereco_Entrega.CEP;
            myEndereco.Cidade = cabecalho.Pedido.Endereco_Entrega.Cidade.Nome;
            myEndereco.UF = cabecalho.Pedido.Endereco_Entrega.Cidade.UF.Sigla;
            // Pega da Cidade
            myEndereco.Pais = cabecalho.Pedido.Endereco_Entrega.Cidade.Pais.Nome;

            textEdit_Referente.Text = cabecalho.Pedido.Referencia;
            memoEdit_OBservacoes.Text = cabecalho.Pedido.Observacoes;

            ConexaoSqlClient conexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            // Loads the approvals for this order's Pkey, passed as a Char parameter, and binds the
            // first result table to the grid. The grid columns expect pcapr_regi_date, Situacao,
            // cuse_desc, Aprovacao_Percentual and pcapr_observacoes. The designer rule fills rows
            // green where Aprovacao_Percentual > 0.
            Stored_Procedure stored = new Stored_Procedure("sp_uscPedido_Compra_Outros_Carregar_Aprovacoes");
            stored.Adicionar_Parametro("@pcapr_buyo_fkey", SqlDbType.Char, cabecalho.Pedido.Pkey, false);
            conexao.Carregar_Stored_Procedure(stored);
            gridControl_Aprovacoes.DataSource = stored.Retorno_DataSet.Tables[0];
            conexao.Fechar();
        }

        /// <summary>
        /// Loads the branch again by ID on its own connection and copies its address into the
        /// editor. The finally block closes the connection only if it is open, which also covers a
        /// constructor or load failure.
        /// </summary>
        public void Carregar_Endereco_Entrega_por_Filial(BriveVan.Objetos.clsFilial objFilial)
        {
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                BriveVan.Objetos.clsFilial objObjFilial = new BriveVan.Objetos.clsFilial(BriveVan.Util.Sessao.Sessao_Atual, conexao);

                objObjFilial.ID = objFilial.ID;
                objObjFilial.Carregar();

                myEndereco.Logradouro = objObjFilial.Endereco.Logradouro;
                myEndereco.Numero = objObjFilial.Endereco.Numero;
                myEndereco.Bairro = objObjFilial.Endereco.Bairro;
                myEndereco.CEP = objObjFilial.Endereco.CEP;
                myEndereco.Cidade = objObjFilial.Endereco.Cidade.Nome;
                myEndereco.UF = objObjFilial.Endereco.Cidade.UF.Sigla;
                myEndereco.Pais = objObjFilial.Endereco.Cidade.Pais.Nome;
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                    conexao.Fechar();
            }

            // Validation runs again so that the indicators reflect the address that was just
            // filled in.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Refreshes the validator's state, then hands the validator to the restrictions
        /// collection, which collects results from the order's sections.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);
        }

        /// <summary>
        /// Returns null on success, but unlike Carregar it rethrows any exception instead of
        /// returning it.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                #region Endereço Entrega
                // Creates an address only when the order has none, so an existing address object
                // is updated in place.
                if (myPedido_Compra.Cabecalho.Pedido.Endereco_Entrega == null) myPedido_Compra.Cabecalho.Pedido.Endereco_Entrega = new BriveVan.Objetos.clsEndereco(BriveVan.Util.Sessao.Sessao_Atual);
                myPedido_Compra.Cabecalho.Pedido.Endereco_Entrega.Logradouro = myEndereco.Logradouro;
                myPedido_Compra.Cabecalho.Pedido.Endereco_Entrega.Numero = myEndereco.Numero;
                myPedido_Compra.Cabecalho.Pedido.Endereco_Entrega.Bairro = myEndereco.Bairro;
                myPedido_Compra.Cabecalho.Pedido.Endereco_Entrega.CEP = myEndereco.CEP;

                // A new city object is built on every save, with the UF and country set only from
                // their text values. It replaces whatever Cidade object the address held before.
                BriveVan.Objetos.clsCidade objCidade = new BriveVan.Objetos.clsCidade(BriveVan.Util.Sessao.Sessao_Atual);
                objCidade.Nome = myEndereco.Cidade;
                objCidade.UF = new BriveVan.Objetos.clsUF(BriveVan.Util.Sessao.Sessao_Atual);
                objCidade.UF.Sigla = myEndereco.UF;
                objCidade.Pais = new BriveVan.Objetos.clsPais(BriveVan.Util.Sessao.Sessao_Atual);
                objCidade.Pais.Nome = myEndereco.Pais;

                myPedido_Compra.Cabecalho.Pedido.Endereco_Entrega.Cidade = objCidade;
                #endregion

                // Reference and observations are copied as plain text, so an empty editor stores
                // an empty string.
                myPedido_Compra.Cabecalho.Pedido.Referencia = textEdit_Referente.Text;
                myPedido_Compra.Cabecalho.Pedido.Observacoes = memoEdit_OBservacoes.Text;                

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
