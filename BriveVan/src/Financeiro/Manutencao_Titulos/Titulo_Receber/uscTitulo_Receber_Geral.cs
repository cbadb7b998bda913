/*
 * Edits the header of one title record. The constructor fills the lookup editors from the
 * database, then either registers the required fields for validation or locks every editor,
 * depending on bEditavel. Novo, Carregar or Duplicar binds a Titulo_Receber and sets the editors
 * from it; Carregar also locks the client, emission code and emission value, and Duplicar unlocks
 * them again. Salvar writes the editors back into the same bound object, so one of those three
 * calls must come first. Atualizar_Valores refreshes only the displayed totals, and Validar hands
 * the validator to the caller's restriction list.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXValidacao;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    public partial class uscTitulo_Receber_Geral : XtraUserControl
    {


        #region Métodos e Funções

        #region Construtores

        /// <summary>
        /// bEditavel is stored before the initialisation calls run, because Inicializar_Componentes
        /// reads myEditavel to choose between registering validation and locking all editors.
        /// </summary>
        public uscTitulo_Receber_Geral(bool bEditavel)
        {
            this.myEditavel = bEditavel;

            // InitializeComponent must run first: Inicializar_Componentes and the handlers below
            // use the controls and the caltarixValidacao instance it creates.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            // The caption colour follows the check state, green when checked and red when not. The
            // handler only fires on a change, so Inicializar_Componentes sets the starting red
            // itself.
            this.checkEdit_Conferido.CheckStateChanged += (s, e) =>
            {
                if (this.checkEdit_Conferido.Checked)
                    this.checkEdit_Conferido.ForeColor = System.Drawing.Color.Green;
                else
                    this.checkEdit_Conferido.ForeColor = System.Drawing.Color.Red;
            };


            // The details button is usable only while a client is loaded in the persistence
            // control.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {

                this.simpleButton_Cliente_Detalhes.Enabled = true;
            };
            // When the client is unloaded, the button is disabled and validation is run again so
            // the displayed state matches the now empty client field.
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += (s, e) =>
            {
                this.simpleButton_Cliente_Detalhes.Enabled = false;

                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

            };




            // The null check covers a click arriving with no client selected, so the navigation
            // call never gets a null client.
            this.simpleButton_Cliente_Detalhes.Click += (s, e) =>
            {
                if (this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente != null)
                    Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID);
            };
        }

        #endregion  // _Construtores

        #region Inicializar Componentes

        /// <summary>
        /// Fills every lookup from one connection, which is closed in finally even when a load
        /// fails. Errors are reported through caltarixErro and not rethrown, so the control can still
        /// open with partly empty lists.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Declared outside the try so the finally block can close it whether or not a load
            // fails.
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);


                // The filter restricts the emission code list to movement types whose
                // Mov_de_Emissao flag is Sim.
                BriveVan.Objetos.clsTipo_Movimento_Financeiro.FT ftConsultaTipo_CO = new BriveVan.Objetos.clsTipo_Movimento_Financeiro.FT();
                ftConsultaTipo_CO.Mov_de_Emissao = BriveVan.Objetos.clsTipo_Movimento_Financeiro.FT.eTp.Sim;

                // Carregar os Códigos de Emissão
                this.comboBoxEdit_Cod_Emissao.CALTARIX_Carregar_Movimento_Financeiro(conexao, ftConsultaTipo_CO, false, "<NÃO DEFINIDO>");
                this.comboBoxEdit_Cod_Emissao.CALTARIX_Posicionar_Item_Unico();

                // Carregar o banco Portador
                this.caltarixFiltro_Banco_Portador_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Banco_Portador_searchLookUpEdit.CALTARIX_Carregar(conexao);



                // Carregar o banco de baixa
                this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.CALTARIX_Carregar(conexao);




                // Carregar o Plano de Contas
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // The Receber restriction limits the chart of accounts list passed to this lookup.
                this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Carregar(conexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Receber);



                // Carteira
                this.comboBoxEdit_Carteira.CALTARIX_Carregar_Carteira_Titulo(conexao, true, "<NÃO DEFINIDO>");

                // Tipo de Pagamento
                this.comboBoxEdit_Tipo_Pagto.CALTARIX_Carregar_Tipo_Pagamento(conexao, BriveVan.Objetos.clsTipo_Pagamento.eCarregar_Uso.Receber, true, "<NÃO DEFINIDO>");




                // Trata Valores
                this.textEdit_Vencimento_Original.ReadOnly = true;


                // Indica se foi Conferido
                this.checkEdit_Conferido.ForeColor = System.Drawing.Color.Red;


                // Totalizadores
                this.textEdit_Valor_Descontos.ReadOnly = true;
                // Only Valor_Emissao is typed by the user. The other totals come from the title
                // through _Carregar or Atualizar_Valores and are never written back by Salvar.
                this.textEdit_Valor_Acrescimos.ReadOnly = true;
                this.textEdit_Valor_Liquido.ReadOnly = true;
                this.textEdit_Valor_Quitado.ReadOnly = true;



                // A null EditValue means no portfolio date. Salvar turns null into
                // DateTime.MinValue, and _Carregar turns MinValue back into null, so an empty date
                // survives a save and reload.
                this.dateEdit_Data_Carteira.EditValue = null;

                this.textEdit_Vencimento_Original.Text = String.Empty;

                // Each value box gets the mask "#,###,###,##0.00", so a value of 1234.5 is shown
                // as 1,234.50 using the current culture's separators.
                this.textEdit_Valor_Emissao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                this.textEdit_Valor_Descontos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                this.textEdit_Valor_Acrescimos.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                this.textEdit_Valor_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                // The net value is shown in red and the settled value in green, on top of the bold
                // font set in the designer.
                this.textEdit_Valor_Liquido.ForeColor = Color.Red;
                this.textEdit_Valor_Quitado.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                this.textEdit_Valor_Quitado.ForeColor = Color.Green;
            }
            catch (System.Exception ex)
            {
                caltarixErro err = new caltarixErro();
                err.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it reached the Open state; a failed constructor
                // leaves conexao null and skips this.
                if ((conexao != null) && (conexao.Estado_Conexao == ConnectionState.Open))
                    conexao.Fechar();
            }


            // In editable mode the label texts double as field names for the validator.
            // Valor_Emissao is registered with Aceita_Maior_Zero, so a zero emission value is
            // flagged.
            if (this.myEditavel)
            {
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single, this.layoutControlItem_Cliente.Text);

                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Descricao, this.layoutControlItem_Descricao.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Documento, this.layoutControlItem_Documento.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Cod_Emissao, this.layoutControlItem_Cod_Emissao.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Plano_Contas.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Emissao, this.layoutControlItem_Data_Emissao.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Vencimento, this.layoutControlItem_Data_Vencimento.Text);
                this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Valor_Emissao, clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero, this.layoutControlItem_Valor_Emissao.Text);


                // Running validation right after registration marks the empty required fields
                // before the user types anything.
                this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                // In read-only mode each editor kind is locked through its own extension call,
                // including the persistence-based client control.
                this.CALTARIX_Bloquear_Controles_TextEdit(true);
                this.CALTARIX_Bloquear_Controles_MemoEdit(true);
                this.CALTARIX_Bloquear_Controles_SimpleButton(true);
                this.CALTARIX_Bloquear_Controles_ComboBoxEdit(true);
                this.CALTARIX_Bloquear_Controles_SearchLookUpEdit(true);
                this.CALTARIX_Bloquear_Controles_CheckEdit(true);
                this.CALTARIX_Bloquear_Controles_RadioGroup(true);
                this.CALTARIX_Bloquear_Controles_DateEdit(true);
                this.CALTARIX_Bloquear_Controles_Persistencia(true);
            }
        }

        #endregion // _Inicializar Componentes

        #region Novo

        /// <summary>
        /// Novo only stores the title reference and does not read its fields; the editors get zero
        /// values and the current time. Salvar later writes into this same object.
        /// </summary>
        public void Novo(BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber titulo)
        {
            this.myTitulo_Receber = titulo;

            this.textEdit_Valor_Emissao.EditValue = decimal.Zero;
            this.textEdit_Valor_Descontos.EditValue = decimal.Zero;
            this.textEdit_Valor_Acrescimos.EditValue = decimal.Zero;
            this.textEdit_Valor_Liquido.EditValue = decimal.Zero;
            this.textEdit_Valor_Quitado.EditValue = decimal.Zero;





            // Both dates take DateTime.Now, time of day included, and Salvar writes the DateTime
            // property back as it stands.
            this.dateEdit_Emissao.DateTime = System.DateTime.Now;
            this.dateEdit_Vencimento.DateTime = System.DateTime.Now;
        }

        #endregion // _Novo

        #region Carregar

        /// <summary>
        /// Failures are returned rather than thrown, and a null result means success. myCarregando
        /// is true only while _Carregar is filling the editors.
        /// </summary>
        public Exception Carregar(BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber titulo)
        {
            try
            {
                this.myTitulo_Receber = titulo;

                this.myCarregando = true;
                this._Carregar();
                this.myCarregando = false;


                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion // _Carregar

        #region Duplicar

        /// <summary>
        /// Duplicar reuses Carregar, then clears the original due date and lifts the three locks
        /// that _Carregar sets. The unlocking has to come after Carregar, or _Carregar would lock
        /// those fields again.
        /// </summary>
        public Exception Duplicar(BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber titulo)
        {
            Exception ex;


            ex = this.Carregar(titulo);
            if (ex != null)
                return ex;

            this.textEdit_Vencimento_Original.Text = String.Empty;

            // Libera Alguns Controles
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = false;
            this.comboBoxEdit_Cod_Emissao.Properties.ReadOnly = false;
            this.textEdit_Valor_Emissao.ReadOnly = false;


            return null;
        }

        #endregion // _Duplicar

        #region _Carregar

        /// <summary>
        /// Reads everything from myTitulo_Receber.Cabecalho.Titulo. That object and its
        /// Tipo_Movimento_Financeiro_Emissao must be non-null, since the latter's ID is read
        /// without a check.
        /// </summary>
        void _Carregar()
        {
            Titulo_Receber_Cabecalho tituloCabecalho = this.myTitulo_Receber.Cabecalho;


            this.checkEdit_Conferido.Checked = tituloCabecalho.Titulo.Auditado;


            // Acerta o Cliente
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = tituloCabecalho.Titulo.Cliente;




            this.comboBoxEdit_Cod_Emissao.CALTARIX_Posicionar_Item(this.myTitulo_Receber.Cabecalho.Titulo.Tipo_Movimento_Financeiro_Emissao.ID, -1);

            this.textEdit_Descricao.Text = tituloCabecalho.Titulo.Descricao;
            this.textEdit_Documento.Text = tituloCabecalho.Titulo.Documento;

            this.caltarixFiltro_Banco_Portador_searchLookUpEdit.Banco = tituloCabecalho.Titulo.Banco_Portador;
            this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.Banco = tituloCabecalho.Titulo.Banco_de_Baixa;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = tituloCabecalho.Titulo.Conta_Fluxo_Caixa;


            // Index 0 holds the "<NÃO DEFINIDO>" placeholder loaded in Inicializar_Componentes. A
            // null portfolio selects it, and Salvar reads index 0 back as null, so "no portfolio"
            // survives a round trip. The payment type below works the same way.
            if (tituloCabecalho.Titulo.Carteira != null)
                this.comboBoxEdit_Carteira.CALTARIX_Posicionar_Item(tituloCabecalho.Titulo.Carteira.ID, -1);
            else
                this.comboBoxEdit_Carteira.SelectedIndex = 0;


            // DateTime.MinValue acts as the "no date" marker for the portfolio entry date.
            if (tituloCabecalho.Titulo.Data_Entrada_Carteira != System.DateTime.MinValue)
                this.dateEdit_Data_Carteira.DateTime = tituloCabecalho.Titulo.Data_Entrada_Carteira;
            else
                this.dateEdit_Data_Carteira.EditValue = null;


            if (tituloCabecalho.Titulo.Tipo_Pagamento != null)
                this.comboBoxEdit_Tipo_Pagto.CALTARIX_Posicionar_Item(tituloCabecalho.Titulo.Tipo_Pagamento.ID, -1);
            else
                this.comboBoxEdit_Tipo_Pagto.SelectedIndex = 0;

            this.dateEdit_Emissao.DateTime = tituloCabecalho.Titulo.Data_Emissao;

            this.dateEdit_Vencimento.DateTime = tituloCabecalho.Titulo.Vencimento_Atual;

            // The original due date is shown as text with a two-digit day and month and a
            // four-digit year. The box is read-only and Salvar never reads it.
            this.textEdit_Vencimento_Original.Text = tituloCabecalho.Titulo.Vencimento_Original.ToString("dd/MM/yyyy");

            this.textEdit_Valor_Emissao.EditValue = tituloCabecalho.Titulo.Valor_Emissao;
            this.textEdit_Valor_Descontos.EditValue = tituloCabecalho.Titulo.Valor_Descontos;
            this.textEdit_Valor_Acrescimos.EditValue = tituloCabecalho.Titulo.Valor_Acrescimos;
            this.textEdit_Valor_Liquido.EditValue = tituloCabecalho.Titulo.Valor_Liquido;
            this.textEdit_Valor_Quitado.EditValue = tituloCabecalho.Titulo.Valor_Quitado;


            // Validation runs after every field is filled, so the loaded values decide what is
            // flagged.
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);


            // Bloqueia os que não podem alterar
            this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;
            this.comboBoxEdit_Cod_Emissao.Properties.ReadOnly = true;
            this.textEdit_Valor_Emissao.ReadOnly = true;
        }

        #endregion // _Carregar

        #region Atualizar Valores

        /// <summary>
        /// Only the five displayed totals change. The bound myTitulo_Receber is left untouched, so
        /// these values are display-only until something else saves them.
        /// </summary>
        public void Atualizar_Valores(clsTitulo_Receber objTitulo)
        {
            this.textEdit_Valor_Emissao.EditValue = objTitulo.Valor_Emissao;
            this.textEdit_Valor_Descontos.EditValue = objTitulo.Valor_Descontos;
            this.textEdit_Valor_Acrescimos.EditValue = objTitulo.Valor_Acrescimos;
            this.textEdit_Valor_Liquido.EditValue = objTitulo.Valor_Liquido;
            this.textEdit_Valor_Quitado.EditValue = objTitulo.Valor_Quitado;
        }

        #endregion // _Atualizar Valores

        #region Validar


        /// <summary>
        /// Validation runs first so the validator holds the current results when it is added to the
        /// caller's restriction list.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes)
        {
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(this.caltarixValidacao);
        }

        #endregion // _Validar

        #region Salvar

        /// <summary>
        /// Copies the editors into the bound title. The emission code, portfolio and payment type
        /// become new objects carrying only the selected item's Chave as ID. Exceptions reach the
        /// caller, unlike Carregar, which returns them.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                this.myTitulo_Receber.Cabecalho.Titulo.Auditado = this.checkEdit_Conferido.Checked;

                // Salva o Cliente
                this.myTitulo_Receber.Cabecalho.Titulo.Cliente = this.caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente;


                // Salva o Cód Emissao
                this.myTitulo_Receber.Cabecalho.Titulo.Tipo_Movimento_Financeiro_Emissao = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(null) { ID = this.comboBoxEdit_Cod_Emissao.CALTARIX_Pegar_Item().Chave };



                // Salva a Descrição e Documento
                this.myTitulo_Receber.Cabecalho.Titulo.Descricao = this.textEdit_Descricao.Text.Trim();
                // Trimming keeps leading and trailing spaces out of the saved description and
                // document number.
                this.myTitulo_Receber.Cabecalho.Titulo.Documento = this.textEdit_Documento.Text.Trim();



                // Salva o Banco Portador
                this.myTitulo_Receber.Cabecalho.Titulo.Banco_Portador = this.caltarixFiltro_Banco_Portador_searchLookUpEdit.Banco;

                // Salva o Banco de Baixa
                this.myTitulo_Receber.Cabecalho.Titulo.Banco_de_Baixa = this.caltarixFiltro_Banco_Baixa_searchLookUpEdit.Banco;


                // Salva o Plano de Contas
                this.myTitulo_Receber.Cabecalho.Titulo.Conta_Fluxo_Caixa = this.caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa;



                // Salva a Carteira
                if (this.comboBoxEdit_Carteira.SelectedIndex > 0)
                    this.myTitulo_Receber.Cabecalho.Titulo.Carteira = new clsCarteira_Titulo(null) { ID = this.comboBoxEdit_Carteira.CALTARIX_Pegar_Item().Chave };
                else
                    this.myTitulo_Receber.Cabecalho.Titulo.Carteira = null;

                // An empty date is saved as DateTime.MinValue, the marker that _Carregar checks
                // for.
                if (this.dateEdit_Data_Carteira.EditValue != null)
                    this.myTitulo_Receber.Cabecalho.Titulo.Data_Entrada_Carteira = this.dateEdit_Data_Carteira.DateTime;
                else
                    this.myTitulo_Receber.Cabecalho.Titulo.Data_Entrada_Carteira = System.DateTime.MinValue;


                // Salva o Tipo de Pagamento
                if (this.comboBoxEdit_Tipo_Pagto.SelectedIndex > 0)
                    this.myTitulo_Receber.Cabecalho.Titulo.Tipo_Pagamento = new clsTipo_Pagamento(null) { ID = this.comboBoxEdit_Tipo_Pagto.CALTARIX_Pegar_Item().Chave };
                else
                    this.myTitulo_Receber.Cabecalho.Titulo.Tipo_Pagamento = null;

                // Salva as Datas e Valores
                this.myTitulo_Receber.Cabecalho.Titulo.Data_Emissao = this.dateEdit_Emissao.DateTime;
                this.myTitulo_Receber.Cabecalho.Titulo.Vencimento_Atual = this.dateEdit_Vencimento.DateTime;
                // Convert.ToDecimal gives 0 for a null EditValue. In editable mode the
                // Aceita_Maior_Zero rule flags that value during validation.
                this.myTitulo_Receber.Cabecalho.Titulo.Valor_Emissao = System.Convert.ToDecimal(this.textEdit_Valor_Emissao.EditValue);
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion // _Salvar

        #endregion // _Métodos e Funções

        #region Propriedades

        /// <summary>
        /// Set by Novo or Carregar and dereferenced by _Carregar and Salvar; it stays null until
        /// one of them runs.
        /// </summary>
        BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber myTitulo_Receber;
        /// <summary>
        /// Created in InitializeComponent with the components container, so it is disposed along
        /// with the control.
        /// </summary>
        CALTARIXValidacao caltarixValidacao;


        /// <summary>
        /// True only between the two assignments around _Carregar in Carregar.
        /// </summary>
        bool myCarregando = false;
        /// <summary>
        /// Copied from the constructor argument and read once, in Inicializar_Componentes.
        /// </summary>
        bool myEditavel = false;

        #endregion // _Propriedades

    }
}
