using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Producao.Manutencao_OP
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_OP_Filtro : UserControl
    {
        #region Eventos
        /// <summary>
        /// This is raised by Enter in a filled number, order or classification box, and by the
        /// navigation menu's refresh.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        #endregion
        #region Propriedades

        /// <summary>
        /// Expõe a propriedade CALTARIX_OpcoesGridView, responsável por permitir que o usuario exporte os dados de apenas um grid.
        /// </summary>
        public Componentes.CALTARIXOpcoesGridView CALTARIX_OpcoesGridView { get { return caltarixOpcoesGridView_Principal; } }
        /// <summary>
        /// A OP selecionada no filtro. Para não ter o filtro, use string.Empty.
        /// </summary>
        public String OP { get { return textEdit_OP.Text; } }

        /// <summary>
        /// O Nosso Pedido selecionado no filtro. Para não ter o filtro, use string.Empty.
        /// </summary>
        public String Nosso_Pedido { get { return textEdit_Nosso_Pedido.Text; } }

        /// <summary>
        /// O Pedido do Cliente selecionado no filtro. Para não ter o filtro, use string.Empty.
        /// </summary>
        public String Pedido_Cliente { get { return textEdit_Pedido_Cliente.Text; } }        

        /// <summary>
        /// Tipo de OP selecionada no filtro combo. 
        /// Quando o filtro não for aplicado (item &lt;TODOS&gt;), retorna null.
        /// </summary>
        public clsOrdem_Producao_Tipo Tipo_de_OP
        {
            get
            {
                if(comboBoxEdit_Tipo_OP.SelectedIndex > 0) 
                    return new clsOrdem_Producao_Tipo(null){ID = comboBoxEdit_Tipo_OP.CALTARIX_Pegar_Item().Chave};
             
                return null;
            }
        }

        /// <summary>
        /// Enum para a posição que o filtro poderá ter.
        /// </summary>
        public Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao Posicao
        { get { return (Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao)Convert.ToInt32(comboBoxEdit_Posicao.CALTARIX_Pegar_Item().Chave); } }

        /// <summary>
        /// Texto com o filtro de Programação. Quando a opção for TODAS, retorna String.Empty.
        /// </summary>
        public String Programacao_Exibir
        {
            get
            {
                // "TODAS" must match the value set in CALTARIX_Limpar_Filtros and the item value
                // in the radio group's resources.
                if (radioGroup_Programacao.EditValue.ToString() != "TODAS")
                    return radioGroup_Programacao.EditValue.ToString();
                return String.Empty;
            }
        }

        /// <summary>
        /// Define o tipo de data (Emissão, Previsão ou Conclusão) usado no período.
        /// </summary>
        public Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data Tipo_Data
        {
            get
            {
                // The three period buttons share GroupIndex 0, so at most one is checked. When
                // none is, Emissao is assumed.
                if (checkButton_Periodo_Emissao.Checked) return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Emissao;
                if (checkButton_Periodo_Previsao.Checked) return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Previsao;
                if (checkButton_Periodo_Conclusao.Checked) return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Conclusao;
                return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Emissao;
            }
       }

        /// <summary>
        /// Define se o período está preenchido ou não. Se não estiver preenchido, a Data Inicial e Final não será usada em nenhum filtro.
        /// </summary>        
        public Boolean Data_Preenchida { get { return caltarixPeriodo_OP.CALTARIX_Data_Preenchida; } }
        
        /// <summary>
        /// A Data Inicial do filtro. Valide Data_Preenchida antes de usar esta propriedade.
        /// </summary>
        public DateTime Data_Inicial { get { return caltarixPeriodo_OP.CALTARIX_Data_Inicial; } }

        /// <summary>
        /// A Data Final do filtro. Valide Data_Preenchida antes de usar esta propriedade.
        /// </summary>
        public DateTime Data_Final { get { return caltarixPeriodo_OP.CALTARIX_Data_Final; } }

        /// <summary>
        /// A Classificação informada pelo usuário (Parcial ou Total com Like). Se não houver, é String.Empty.
        /// </summary>
        public String Classificacao { get { return textEdit_Classificacao.Text; } }


        /// <summary>
        /// Define se o período de Apontamento está preenchido ou não. Se não estiver preenchido, a Data Inicial e Final não será usada em nenhum filtro.
        /// </summary>        
        public Boolean Apontamento_Data_Preenchida { get { return caltarixPeriodo_Apontamento.CALTARIX_Data_Preenchida; } }

        /// <summary>
        /// A Data Inicial do filtro do período de Apontamento. Valide Data_Preenchida antes de usar esta propriedade.
        /// </summary>
        public DateTime Apontamento_Data_Inicial { get { return caltarixPeriodo_Apontamento.CALTARIX_Data_Inicial; } }
        
        /// <summary>
        /// A Data Final do filtro do período de Apontamento. Valide Data_Preenchida antes de usar esta propriedade.
        /// </summary>
        public DateTime Apontamento_Data_Final { get { return caltarixPeriodo_Apontamento.CALTARIX_Data_Final; } }

        /// <summary>
        /// Se o checkbox de 'Só os abertos no coletor' está marcado ou não.
        /// </summary>
        public Boolean Somente_Aberto_Coletor { get { return checkEdit_Somente_Aberto_Coletor.Checked; } }

        /// <summary>
        /// Define se o layoutControlGroup_Apontamento (contendo os filtros de Apontamento) aparece ou não na tela.
        /// </summary>
        /// <param name="bExibir">True = exibe, False = oculta.</param>
        public void CALTARIX_Exibir_Filtros_Apontamento(Boolean bExibir)
        {
            // This hides or shows the whole Apontamento group. Its values stay readable while it
            // is hidden.
            layoutControlGroup_Apontamento.Visibility = bExibir ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Enum para o tipo de data do período de Programação.
        /// </summary>
        public Negocios.Producao.OP.Manutencao_OP_Programacoes.eProgramacao_Tipo_Periodo Programacao_Tipo_Periodo
        {
            get
            {
                // Emissão and Conclusão share GroupIndex 3. Anything other than Conclusão counts
                // as Emissão.
                if (checkButton_Programacao_Conclusao.Checked)
                    return Negocios.Producao.OP.Manutencao_OP_Programacoes.eProgramacao_Tipo_Periodo.Conclusao;

                return Negocios.Producao.OP.Manutencao_OP_Programacoes.eProgramacao_Tipo_Periodo.Emissao;
            }
        }

        /// <summary>
        /// Define se o período de Programação está preenchido ou não. Se não estiver preenchido, a Data Inicial e Final não será usada em nenhum filtro.
        /// </summary>        
        public Boolean Programacao_Data_Preenchida { get { return caltarixPeriodo_Programacao.CALTARIX_Data_Preenchida; } }

        /// <summary>
        /// A Data Inicial do filtro do período de Programação. Valide Data_Preenchida antes de usar esta propriedade.
        /// </summary>
        public DateTime Programacao_Data_Inicial { get { return caltarixPeriodo_Programacao.CALTARIX_Data_Inicial; } }

        /// <summary>
        /// A Data Final do filtro do período de Programação. Valide Data_Preenchida antes de usar esta propriedade.
        /// </summary>
        public DateTime Programacao_Data_Final { get { return caltarixPeriodo_Programacao.CALTARIX_Data_Final; } }

        /// <summary>
        /// Define se o layoutControlGroup_Programacao (contendo os filtros de Programação) aparece ou não na tela.
        /// </summary>
        /// <param name="bExibir">True = exibe, False = oculta.</param>
        public void CALTARIX_Exibir_Filtros_Programacao(Boolean bExibir)
        {
            // This hides or shows the whole Programação group. Its values stay readable while it
            // is hidden.
            layoutControlGroup_Programacao.Visibility = bExibir ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Se deve ser exibido OPs que contenham o produto que estão nas descrições, ou se as op que não contenham o produto que estão nas descrições.
        /// </summary>
        public Boolean Exibir_Produto { get { return checkButton_Produto_Exibir.Checked; } }

        /// <summary>
        /// Diz se deve ser considerado no filtro Descrições Parciais ou Produto Fabricado detalhado.
        /// </summary>
        public Boolean Item_Fabricado { get { return checkButton_Produto_Item_Fabricado.Checked; } }
        
        /// <summary>
        /// O filtro Cadastro de Produto será utilizado para filtrar os pais de grade apenas.
        /// </summary>
        public Boolean Produto_Pai_Grade { get { return checkEdit_Grade.Checked; } }

        /// <summary>
        /// O Produto selecionado no cadastro.
        /// Se estiver null, significa que o usuário não preencheu o filtro.
        /// </summary>
        public clsProduto Produto { get { return caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto; } }

        /// <summary>
        /// Retorna as descrições parciais no formato de ' (Product_Filhos.prod_desc LIKE ''%xxxx%'' OR Product_Filhos.prod_desc LIKE ''%YYYY%'') AND'. 
        /// </summary>
        public String Pegar_Descricao_Parcial_SQL_IN(uscManutencao_OP_Filtro.eRequisitante requisitante)
        {
            // With no terms the result is String.Empty, so callers can concatenate it
            // unconditionally.
            if (comboBoxEdit_Descricao_Parcial.Properties.Items.Count == 0)
                return String.Empty;

            StringBuilder sSQL = new StringBuilder();

            if (Item_Fabricado)
            {
                if (Exibir_Produto)//LIKE
                {
                    sSQL.Append(" (");

                    // Blank entries are skipped. Single quotes are doubled so each term stays
                    // inside its SQL string literal.
                    foreach (String s in comboBoxEdit_Descricao_Parcial.Properties.Items)
                        if (!s.IsNullOrWhiteSpace()) sSQL.Append("Product_Pai.prod_desc LIKE '%" + s.Replace("'", "''") + "%' OR ");
                    
                    // This drops the trailing " OR " (4 chars) and closes the group. The fragment
                    // always ends in " AND ", so the caller can append its next condition
                    // directly. For terms ABC and X'Y the result is " (Product_Pai.prod_desc LIKE
                    // '%ABC%' OR Product_Pai.prod_desc LIKE '%X''Y%') AND ".
                    sSQL.Remove(sSQL.Length - 4, 4).Append(") AND ");
                }
                else // NOT LIKE
                {
                    sSQL.Append(" (");

                    foreach (String s in comboBoxEdit_Descricao_Parcial.Properties.Items)
                        if (!s.IsNullOrWhiteSpace()) sSQL.Append("Product_Pai.prod_desc NOT LIKE '%" + s.Replace("'", "''") + "%' AND ");

                    // NOT LIKE terms are joined with AND, so the condition holds only when the
                    // description contains none of the terms. This drops the trailing " AND " (5
                    // chars) before closing.
                    sSQL.Remove(sSQL.Length - 5, 5).Append(") AND ");
                }
            }            
            else //DESCRIÇÃO PARCIAL
            {
                // Only Manut_Componentes filters Product_Filhos directly. The other three
                // requesters get a correlated subquery on pror_pkey, so their outer query must
                // expose pror_pkey. An order then passes when at least one of its items matches.
                switch (requisitante)
                {
                    case uscManutencao_OP_Filtro.eRequisitante.Manut_Sintetico:
                    case uscManutencao_OP_Filtro.eRequisitante.Manut_Apontamentos:
                    case uscManutencao_OP_Filtro.eRequisitante.Manut_Programacao:
                        sSQL.Append(" (");
                        sSQL.AppendLine("SELECT COUNT(poit_prod_fkey)");
                        sSQL.AppendLine("FROM Production_Order_Moviment_Itens");
                        sSQL.AppendLine("INNER JOIN Product ON poit_prod_fkey = prod_pkey");
                        sSQL.AppendLine("WHERE poit_pror_fkey = pror_pkey");
                        sSQL.AppendLine("    AND (");

                        if (Exibir_Produto)//LIKE
                        {
                            foreach (String s in comboBoxEdit_Descricao_Parcial.Properties.Items)
                                if (!s.IsNullOrWhiteSpace()) sSQL.Append("prod_desc LIKE '%" + s.Replace("'", "''") + "%' OR ");
                            
                            // This closes both the term group and the subquery, then requires a
                            // count above zero, e.g. "... AND (prod_desc LIKE '%ABC%') )>0 AND ".
                            sSQL.Remove(sSQL.Length - 4, 4).Append(") )>0 AND ");
                        }
                        else // NOT LIKE
                        {
                            foreach (String s in comboBoxEdit_Descricao_Parcial.Properties.Items)
                                if (!s.IsNullOrWhiteSpace()) sSQL.Append("prod_desc LIKE '%" + s.Replace("'", "''") + "%' OR ");

                            // In NOT LIKE mode, the subquery counts items whose description
                            // contains any of the terms. The order is kept only when no such item
                            // exists.
                            sSQL.Remove(sSQL.Length - 4, 4).Append(") )=0 AND ");
                        }
                        break;
                    case uscManutencao_OP_Filtro.eRequisitante.Manut_Componentes:
                        sSQL.Append(" (");

                        if (Exibir_Produto)//LIKE
                        {
                            foreach (String s in comboBoxEdit_Descricao_Parcial.Properties.Items)
                                if (!s.IsNullOrWhiteSpace()) sSQL.Append("Product_Filhos.prod_desc LIKE '%" + s.Replace("'", "''") + "%' OR ");

                            sSQL.Remove(sSQL.Length - 4, 4).Append(") AND ");
                        }
                        else // NOT LIKE
                        {
                            foreach (String s in comboBoxEdit_Descricao_Parcial.Properties.Items)
                                if (!s.IsNullOrWhiteSpace()) sSQL.Append("Product_Filhos.prod_desc NOT LIKE '%" + s.Replace("'", "''") + "%' AND ");

                            sSQL.Remove(sSQL.Length - 5, 5).Append(") AND ");
                        }
                        break;
                }                
            }           

            return sSQL.ToString();
        }

        /// <summary>
        /// Enum para as requisições de SQL.
        /// </summary>
        public enum eRequisitante
        {
            Manut_Sintetico = 0,
            Manut_Componentes = 1,
            Manut_Programacao = 2,
            Manut_Apontamentos = 3
        }

        #endregion
        #region Campos
        /// <summary>
        /// This is true only while Ajustar_Filtro_Por_Produto is running.
        /// </summary>
        private Boolean myWorking_Ajustar_Filtro_Por_Produto;
        #endregion
        #region Construtor
        public uscManutencao_OP_Filtro()
        {
            InitializeComponent();
            // The reset inside Inicializar_Componentes runs before the handlers below are
            // attached. That is why CALTARIX_Limpar_Filtros calls Ajustar_Filtro_Por_Produto
            // itself instead of relying on EditValueChanged.
            Inicializar_Componentes();

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // Buttons stay disabled while subscribers refresh the grid, which blocks a second
                // refresh from starting mid-run.
                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SimpleButton(caltarixMenu_Navegacao_Filtro_Container_Principal, true);

                if (CALTARIX_Atualizar_Grid != null)
                    CALTARIX_Atualizar_Grid(this, e);

                Componentes.Extensoes.ExtControl.CALTARIX_Bloquear_Controles_SimpleButton(caltarixMenu_Navegacao_Filtro_Container_Principal, false);
            };

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { CALTARIX_Limpar_Filtros(); };

            // Padding on focus loss keeps OP in the same 10-width form that Enter produces.
            textEdit_OP.LostFocus += (s, e) => { Preencher_Zeros_OP(); };
            textEdit_Nosso_Pedido.LostFocus += (s, e) => { Preencher_Zeros_Nosso_Pedido(); };

            foreach (DevExpress.XtraEditors.TextEdit t in new DevExpress.XtraEditors.TextEdit[] { textEdit_OP, textEdit_Nosso_Pedido, textEdit_Pedido_Cliente, textEdit_Classificacao })
            {
                t.KeyDown += (s, e) =>
                {
                    // Enter refreshes only when the box has text. Empty boxes let the key pass
                    // through unchanged.
                    if (e.KeyCode == Keys.Return)
                        if (((DevExpress.XtraEditors.TextEdit)s).Text.Trim() != String.Empty)
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;

                            // Padding runs before the event so subscribers read the padded number.
                            if (s == textEdit_OP) Preencher_Zeros_OP();
                            else if (s == textEdit_Nosso_Pedido) Preencher_Zeros_Nosso_Pedido();

                            if (CALTARIX_Atualizar_Grid != null)
                                CALTARIX_Atualizar_Grid(this, EventArgs.Empty);
                        }
                };
            }

            radioGroup_Item.EditValueChanged += (s, e) => { Ajustar_Filtro_Por_Produto(); };

            // Enter in the term box adds the term just like the Adicionar button.
            textEdit_Descricao_Parcial.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) SimpleButton_Adicionar_Click(s, e); };
            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            simpleButton_Remover.Click += (s, e) => 
            {
                if(comboBoxEdit_Descricao_Parcial.Properties.Items.Count > 0)
                    comboBoxEdit_Descricao_Parcial.Properties.Items.RemoveAt(comboBoxEdit_Descricao_Parcial.SelectedIndex);
                
                // After removal the last remaining term is selected, or -1 when the list is empty.
                comboBoxEdit_Descricao_Parcial.SelectedIndex = (comboBoxEdit_Descricao_Parcial.Properties.Items.Count - 1);
            };
        }

        /// <summary>
        /// Realiza o preenchimento com ZEROS no textEdit_OP deste filtro
        /// </summary>
        private void Preencher_Zeros_OP()
        {
            if (textEdit_OP.Text.Trim().Length > 0)
                textEdit_OP.Text = textEdit_OP.Text.CALTARIX_Preencher_Zeros(10);
        }

        /// <summary>
        /// Realiza o preenchimento com ZEROS no textEdit_Nosso_Pedido deste filtro
        /// </summary>
        private void Preencher_Zeros_Nosso_Pedido()
        {
            // Padding applies only when CALTARIX_Pegar_Numeros returns the trimmed text unchanged.
            // Any other entry is left as typed.
            if (textEdit_Nosso_Pedido.Text.Trim().Length > 0 && textEdit_Nosso_Pedido.Text.CALTARIX_Pegar_Numeros() == textEdit_Nosso_Pedido.Text.Trim())
                textEdit_Nosso_Pedido.Text = textEdit_Nosso_Pedido.Text.CALTARIX_Preencher_Zeros(10);
        }
        
        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            // Blank input is ignored. Duplicates are accepted, and each repeats its LIKE term in
            // the SQL.
            if(!textEdit_Descricao_Parcial.Text.IsNullOrWhiteSpace())
            {
                comboBoxEdit_Descricao_Parcial.Properties.Items.Add(textEdit_Descricao_Parcial.Text);
                // This selects the new term so the combo shows it. Its text editor is disabled, so
                // it can show only list items.
                comboBoxEdit_Descricao_Parcial.SelectedIndex = comboBoxEdit_Descricao_Parcial.Properties.Items.Count - 1;

                textEdit_Descricao_Parcial.Text = String.Empty;
                textEdit_Descricao_Parcial.Focus();
            }
        }

        private void Ajustar_Filtro_Por_Produto()
        {
            // This guard stops re-entry while the method changes the controls below.
            if (myWorking_Ajustar_Filtro_Por_Produto) return;
            myWorking_Ajustar_Filtro_Por_Produto = true;

            panelControl_Item_Descricao.Visible = radioGroup_Item.EditValue.ToString() == "DIGITAR";
            panelControl_Item_Cadastro.Visible = radioGroup_Item.EditValue.ToString() == "CADASTRO";

            // The catalog mode forces include mode and disables exclude. Typed terms are cleared
            // so the hidden list no longer feeds Pegar_Descricao_Parcial_SQL_IN.
            if (radioGroup_Item.EditValue.ToString() == "CADASTRO")
            {
                checkButton_Produto_Exibir.Checked = true;
                checkButton_Produto_Nao_Exibir.Enabled = false;

                comboBoxEdit_Descricao_Parcial.Properties.Items.Clear();
                comboBoxEdit_Descricao_Parcial.Text = String.Empty;
            }
            else
            {
                checkButton_Produto_Nao_Exibir.Enabled = true;
                // In typing mode the catalog pick is cleared, so Produto reports no product.
                caltarixFiltro_Produto_Persistencia_Single.Limpar();
            }

            myWorking_Ajustar_Filtro_Por_Produto = false;
        }

        /// <summary>
        /// Limpa o filtro e seta os valores defaults
        /// </summary>
        public void CALTARIX_Limpar_Filtros()
        {
            // período de emissão
            checkButton_Periodo_Emissao.Checked = true;
            // After a reset the main period covers today and is active. The Apontamento and
            // Programação periods are set to today but left inactive.
            caltarixPeriodo_OP.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo_OP.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_OP.CALTARIX_Data_Preenchida = true;

            // período de apontamento
            caltarixPeriodo_Apontamento.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo_Apontamento.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_Apontamento.CALTARIX_Data_Preenchida = false;
            checkEdit_Somente_Aberto_Coletor.Checked = false;

            // período de programação
            checkButton_Programacao_Emissao.Checked = true;
            caltarixPeriodo_Programacao.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo_Programacao.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_Programacao.CALTARIX_Data_Preenchida = false;

            textEdit_OP.Text = String.Empty;
            textEdit_Nosso_Pedido.Text = String.Empty;
            textEdit_Pedido_Cliente.Text = String.Empty;
            comboBoxEdit_Tipo_OP.SelectedIndex = 0;
            comboBoxEdit_Posicao.SelectedIndex = Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Total_ou_Parcialmente_Pendente);
            radioGroup_Programacao.EditValue = "TODAS";
            checkEdit_Apenas_Em_Quarentena.Checked = false;

            textEdit_Classificacao.Text = String.Empty;
            comboBoxEdit_Rota.SelectedIndex = 0;

            // Reset returns to catalog mode. The explicit Ajustar_Filtro_Por_Produto call below
            // applies its side effects.
            radioGroup_Item.EditValue = "CADASTRO";
            caltarixFiltro_Produto_Persistencia_Single.Limpar();
            checkEdit_Grade.Checked = false;

            comboBoxEdit_Descricao_Parcial.Properties.Items.Clear();
            textEdit_Descricao_Parcial.Text = String.Empty;

            // This is called explicitly because setting EditValue to a value it already holds
            // raises no change event. The product panels would then keep a stale visibility.
            Ajustar_Filtro_Por_Produto();
        }

        private void Inicializar_Componentes()
        {
            // The text editor is disabled so only list items can be chosen, and Posicao can always
            // convert the selected key with Convert.ToInt32.
            comboBoxEdit_Posicao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Posicao.Properties.BeginUpdate();
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Todos).ToString(), "<TODOS>");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Totalmente_Fabricado).ToString(), "TOTALMENTE FABRICADO");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Totalmente_Pendente).ToString(), "TOTALMENTE PENDENTE");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Parcialmente_Fabricado_Pendente).ToString(), "PARCIALMENTE FABRICADO/PENDENTE");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Total_ou_Parcialmente_Pendente).ToString(), "TOTAL OU PARCIALMENTE PENDENTE");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Total_ou_Parcialmente_Fabricado).ToString(), "TOTAL OU PARCIALMENTE FABRICADO");
            comboBoxEdit_Posicao.Properties.EndUpdate();

            comboBoxEdit_Rota.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Rota.Properties.BeginUpdate();
            comboBoxEdit_Rota.CALTARIX_Adicionar_Item("0", "<AMBOS>");
            comboBoxEdit_Rota.CALTARIX_Adicionar_Item("1", "SIM");
            comboBoxEdit_Rota.CALTARIX_Adicionar_Item("2", "NÃO");            
            comboBoxEdit_Rota.Properties.EndUpdate();

            comboBoxEdit_Descricao_Parcial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // The connection is used only to load the OP types and is closed right after.
            CALTARIX.ConexaoSqlClient BD = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            comboBoxEdit_Tipo_OP.CALTARIX_Carregar_Tipo_OP(BD, true, "<TODOS>");
            comboBoxEdit_Tipo_OP.Properties.Items.Insert(1, new CALTARIX.Dicionario("NULL", "<NÃO CLASSIFICADO>"));

            BD.Fechar();

            // The reset runs last, after every combo is filled, because it sets SelectedIndex on
            // them.
            CALTARIX_Limpar_Filtros();
        }
        #endregion
    }
}
