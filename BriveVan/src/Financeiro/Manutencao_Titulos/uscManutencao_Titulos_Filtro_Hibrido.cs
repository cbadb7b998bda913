using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Idiomas;
using BriveVan.Negocios.Financeiro.Hibrido;
using CALTARIX;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /*
     * EVENTOS:
     * 
     * CALTARIX_Atualizar_Grid   ~= Quando apertam "ENTER" em qualquer campo ou quando apertam o botão de filtrar de da barra de navegação.
     * CALTARIX_Limpar_Filtros   ~= Quando apertam o botão de limpar filtro da barra de navegação.
     */
    public partial class uscManutencao_Titulos_Filtro_Hibrido : DevExpress.XtraEditors.XtraUserControl
	{
        #region EVENTOS
        // Quando deseja atualizar o grid.
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        #endregion

        #region PROPRIEDADES
        // Filial
        public BriveVan.Objetos.clsFilial Filial { get { return caltarixFiltro_Filial_searchLookUpEdit.Filial; } set { caltarixFiltro_Filial_searchLookUpEdit.Filial = value; } }

        // Texto Parcial
        public string Texto_Parcial_Documento { get { return textEdit_Documento.Text; } set { textEdit_Documento.Text = value; } }
        public string Texto_Parcial_Descricao { get { return textEdit_Descricao.Text; } set { textEdit_Descricao.Text = value; } }
        public string Texto_Parcial_Observacoes { get { return textEdit_Observacoes.Text; } set { textEdit_Observacoes.Text = value; } }
        public string Texto_Parcial_Parte { get { return textEdit_Pagador.Text; } set { textEdit_Pagador.Text = value; } }
        
        // Período
        public BriveVan.Negocios.Financeiro.Hibrido.Manutencao_Titulo_Hibrido_Filtro.eTipoData Tipo_Data
        {
            get
            {
                // The radio items' values ("Vencimento", "Emissao", "Quitacao") are matched
                // against the enum names as text, so renaming an enum member or an item value
                // breaks the match. Any unmatched value falls back to Vencimento.
                if (radioGroup_Periodo_Tipo.EditValue.ToString() == Manutencao_Titulo_Hibrido_Filtro.eTipoData.Vencimento.ToString())
                { return Manutencao_Titulo_Hibrido_Filtro.eTipoData.Vencimento; }
                else if (radioGroup_Periodo_Tipo.EditValue.ToString() == Manutencao_Titulo_Hibrido_Filtro.eTipoData.Emissao.ToString())
                { return Manutencao_Titulo_Hibrido_Filtro.eTipoData.Emissao; }
                else if (radioGroup_Periodo_Tipo.EditValue.ToString() == Manutencao_Titulo_Hibrido_Filtro.eTipoData.Quitacao.ToString())
                { return Manutencao_Titulo_Hibrido_Filtro.eTipoData.Quitacao; }
                else
                {return Manutencao_Titulo_Hibrido_Filtro.eTipoData.Vencimento;}
            }
        }
        public bool Data_Preenchida { get { return caltarixPeriodo.CALTARIX_Data_Preenchida; } }
        public DateTime Data_Inicial { get { return caltarixPeriodo.CALTARIX_Data_Inicial; } set { caltarixPeriodo.CALTARIX_Data_Inicial = value; } }
        public DateTime Data_Final { get { return caltarixPeriodo.CALTARIX_Data_Final; } set { caltarixPeriodo.CALTARIX_Data_Final = value; } }

        // Propriedades da página 2
        public bool Apenas_Posicao_Parcial { get { return checkEdit_Posicao_Parcial.Checked; } set { checkEdit_Posicao_Parcial.Checked = value; } }
        public bool Apenas_Posicao_Pendentes { get { return checkEdit_Posicao_Pendentes.Checked; } set { checkEdit_Posicao_Pendentes.Checked = value; } }
        public bool Apenas_Posicao_Liquidado { get { return checkEdit_Posicao_Liquidado.Checked; } set { checkEdit_Posicao_Liquidado.Checked = value; } }

        // Plano de Contas
        public BriveVan.Objetos.clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get { return caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa; } set { caltarixFiltro_Plano_Contas_searchLookUpEdit.Conta_Fluxo_Caixa = value; } }

        // Faixa de variação dos valores
        public int Faixa_Valor_Tipo { get { return Convert.ToInt16(comboBoxEdit_Tipo_Variacao.CALTARIX_Pegar_Item().Chave); } }
        /// <summary>
        /// Convert.ToDecimal returns 0 for a null EditValue.
        /// </summary>
        public decimal Faixa_Valor { get { return Convert.ToDecimal(textEdit_Faixa_Valor.EditValue); } }
        public decimal Faixa_Valor_Variacao { get { return Convert.ToDecimal(textEdit_Faixa_Variacao.EditValue); } }

        // Carteira
        public BriveVan.Objetos.clsCarteira_Titulo Carteira
        {
            get
            {
                // Index 0 is the "all" entry, and null here means no portfolio filter. The setter
                // maps null back to index 0, so get and set round-trip.
                if (comboBoxEdit_Carteira.SelectedIndex == 0)
                { return null; }
                // The returned object carries only the ID taken from the selected item's key.
                return new BriveVan.Objetos.clsCarteira_Titulo(null) { ID = comboBoxEdit_Carteira.CALTARIX_Pegar_Item().Chave };
            }
            set
            {
                if (value == null)
                {
                    comboBoxEdit_Carteira.SelectedIndex = 0;
                }
                else
                {
                    comboBoxEdit_Carteira.CALTARIX_Posicionar_Item(value.ID, 0);
                }
            }
        }

        // Tipo de Pagamento
        public BriveVan.Objetos.clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Index 0 means no payment type filter and gives null, the same rule as Carteira.
                if (comboBoxEdit_Tipo_Pagamento.SelectedIndex == 0)
                { return null; }
                return new BriveVan.Objetos.clsTipo_Pagamento(null) { ID = comboBoxEdit_Tipo_Pagamento.CALTARIX_Pegar_Item().Chave };
            }
            set
            {
                if (value == null)
                {
                    comboBoxEdit_Tipo_Pagamento.SelectedIndex = 0;
                }
                else
                {
                    comboBoxEdit_Tipo_Pagamento.CALTARIX_Posicionar_Item(value.ID, 0);
                }
            }
        }
        
        // Utilizado na montagem da consulta de desdobramento.
        public BriveVan.Negocios.Financeiro.Hibrido.Manutencao_Titulo_Hibrido_Filtro.eDesdobramento Desdobramento
        { get { return (BriveVan.Negocios.Financeiro.Hibrido.Manutencao_Titulo_Hibrido_Filtro.eDesdobramento)Desdobramento_Int; } }
        /// <summary>
        /// The keys added in Inicializar_Componentes ("-1" for all, then "1" to "4") are the
        /// numbers cast to eDesdobramento, so the enum must keep those values.
        /// </summary>
        public int Desdobramento_Int { get { return Convert.ToInt16(comboBoxEdit_Renegociacao.CALTARIX_Pegar_Item().Chave); } }


        #endregion

        #region CONSTRUTOR
        /// <summary>
        /// Realiza a inicilaização do controle e seus compoentes
        /// </summary>
        public uscManutencao_Titulos_Filtro_Hibrido()
		{
			// InitializeComponent must run first, because Inicializar_Componentes loads data into
			// the controls it creates.
			InitializeComponent();

            // Configura os componentes da tela:
            Inicializar_Componentes();

            // Conecta os eventos de botões dos filtros por grupo de campos.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += new EventHandler<EventArgs>(delegate(object s, EventArgs e)
            {
                // The event is re-raised with this control as sender, so the host sees the filter
                // panel and not the inner navigation menu.
                if (CALTARIX_Atualizar_Grid != null)
                { CALTARIX_Atualizar_Grid(this, e); }
            });

            // Conecta os eventso do botão de limpar filtros.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += new EventHandler<EventArgs>(delegate(object s, EventArgs e)
            {
                Limpar_Filtros();
            });

            // INICIAL: eventos das TextBoxeds de texto parcial
            foreach (DevExpress.XtraEditors.TextEdit txtEdit in new[] { textEdit_Documento, textEdit_Descricao, textEdit_Observacoes, textEdit_Pagador })
            {
                txtEdit.KeyDown += new KeyEventHandler(delegate(object s, KeyEventArgs e)
                {
                    // Enter on a blank or whitespace-only field does nothing. Handled and
                    // SuppressKeyPress keep the key from reaching the editor's own handling.
                    if ((e.KeyCode == Keys.Return) && ((DevExpress.XtraEditors.TextEdit)s).Text.Trim() != string.Empty)
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        if (CALTARIX_Atualizar_Grid != null)
                        { CALTARIX_Atualizar_Grid(this, EventArgs.Empty); }
                    }
                });
            }
            // FINAL: eventos das TextBoxeds de texto parcial
        }

        #endregion


        #region METODOS PRIVADOS

        /// <summary>
        /// Realiza a configuração de cada componentes da tela.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Abre a conexão
            CALTARIX.ConexaoSqlClient conexao_aberta = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            #region Filial
            // Lookupedit Filial
            this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            // The filial, plano de contas, tipo de pagamento and carteira loads all share this one
            // connection, which is closed only after the last of them.
            this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(conexao_aberta);
            #endregion

            #region Plano de Contas
            // Lookupedit Plano de Contas
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Carregar(conexao_aberta, BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
            #endregion

            #region Tipo Pagamento
            this.comboBoxEdit_Tipo_Pagamento.CALTARIX_Carregar_Tipo_Pagamento(conexao_aberta, BriveVan.Objetos.clsTipo_Pagamento.eCarregar_Uso.Tudo, true, Mensagens.Msg_00001, true);
            #endregion

            #region Carteira do Título
            // Carrega os itens no combobox
            this.comboBoxEdit_Carteira.CALTARIX_Carregar_Carteira_Titulo(conexao_aberta, true, Mensagens.Msg_00002);
            #endregion

            #region Combobox Renegociação

            // With the text editor disabled, only the listed items can be chosen, so
            // CALTARIX_Pegar_Item always returns one of the keys added below.
            this.comboBoxEdit_Renegociacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // BeginUpdate/EndUpdate batches the item adds so the list is refreshed once.
            this.comboBoxEdit_Renegociacao.Properties.BeginUpdate();
            this.comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("-1", "<EXIBIR TODOS>");
            this.comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("1", "1-Exibir APENAS TÍTULOS FINAIS (originais ou gerados a partir de outros)");
            this.comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("2", "2-Exibir apenas os que FORAM DESDOBRADOS (geraram novos títulos a partir deles)");
            this.comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("3", "3-Exibir apenas os ORIUNDOS DE DESDOBRAMENTO (gerados a partir de outros títulos)");
            this.comboBoxEdit_Renegociacao.CALTARIX_Adicionar_Item("4", "4-Exibir apenas os que NUNCA FORAM DESDOBRADOS (não geraram novos a partir deles e nem surgiram de desdobramento)");
            this.comboBoxEdit_Renegociacao.Properties.EndUpdate();

            this.comboBoxEdit_Renegociacao.SelectedIndex = 0;
            #endregion

                #region Grupo de Filtro de Valores.

                // Combobox com os tipos de tipo de variação de valores
                this.comboBoxEdit_Tipo_Variacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                this.comboBoxEdit_Tipo_Variacao.Properties.BeginUpdate();
                this.comboBoxEdit_Tipo_Variacao.CALTARIX_Adicionar_Item("0", "Valor Líquido");
                this.comboBoxEdit_Tipo_Variacao.CALTARIX_Adicionar_Item("1", "Valor Emissão");
                this.comboBoxEdit_Tipo_Variacao.CALTARIX_Adicionar_Item("2", "Valor Quitado");
                this.comboBoxEdit_Tipo_Variacao.Properties.EndUpdate();
                // Index 0 is "Valor Líquido", key 0, which is what Faixa_Valor_Tipo returns by
                // default.
                this.comboBoxEdit_Tipo_Variacao.SelectedIndex = 0;


                // With this mask, 1234567.5 displays as 1,234,567.50, using the current culture's
                // separators.
                this.textEdit_Faixa_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
                this.textEdit_Faixa_Variacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

                #endregion

            //Fecha
            conexao_aberta.Fechar();

            // Limpa a tela no final de sua inicialização
            Limpar_Filtros();
        }

        /// <summary>
        /// Limpa os campos de filtro e retorna ao valor padrão de cada filtro.
        /// </summary>
        private void Limpar_Filtros()
        {
            // Grupo de filtros de texto parcial
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

            // Emptied fields leave the Enter shortcut inactive until text is typed again.
            this.textEdit_Documento.Text = string.Empty;
            this.textEdit_Descricao.Text = string.Empty;
            this.textEdit_Observacoes.Text = string.Empty;
            this.textEdit_Pagador.Text = string.Empty;

            // Grupo de filtro de período.
            this.radioGroup_Periodo_Tipo.EditValue = Manutencao_Titulo_Hibrido_Filtro.eTipoData.Vencimento.ToString();
            // Both ends of the period default to the current moment. This replaces the dates set
            // in the designer, because Inicializar_Componentes ends by calling Limpar_Filtros.
            this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now;
            this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;

            // Grupo de filtros de Posição dos Títulos da página 1.
            this.checkEdit_Posicao_Parcial.Checked = false;
            this.checkEdit_Posicao_Pendentes.Checked = false;
            // All three position checks start unchecked, and each can be set independently of the
            // others.
            this.checkEdit_Posicao_Liquidado.Checked = false;

            // Grupo de filtros de diversos da página 1.
            this.comboBoxEdit_Carteira.SelectedIndex = 0;
            this.comboBoxEdit_Tipo_Pagamento.SelectedIndex = 0;
            // These are the same index-0 "all" entries the getters treat as no filter (null or
            // -1).
            this.comboBoxEdit_Renegociacao.SelectedIndex = 0;


            // Página 2 -> Filtros do Plano de Contas
            this.caltarixFiltro_Plano_Contas_searchLookUpEdit.CALTARIX_Limpar();


            // Página 2 -> Filtros da variação dos valores
            this.comboBoxEdit_Tipo_Variacao.SelectedIndex = 0;
            // With 0M, Faixa_Valor and Faixa_Valor_Variacao both read 0 after a reset.
            this.textEdit_Faixa_Valor.EditValue = 0M;
            this.textEdit_Faixa_Variacao.EditValue = 0M;
        }

        #endregion
    }
}
