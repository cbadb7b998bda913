/*
 * Collects the production-order maintenance filters from its editors and exposes them to the host
 * screen as read-only properties, plus a SQL fragment that matches typed partial product
 * descriptions. The constructor runs the designer setup, then Inicializar_Componentes fills the
 * combo boxes and calls CALTARIX_Limpar_Filtros to set the defaults, and only then wires the event
 * handlers. A refresh request from the navigation container, or Enter in the OP or Nosso_Pedido
 * box, raises CALTARIX_Atualizar_Grid so the host can read the properties.
 * Ajustar_Filtro_Por_Produto switches the product filter between a typed-description list and a
 * single registered product.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using CALTARIX.Extensions;

namespace BriveVan.Producao.Manutencao_OP
{
    [ToolboxItem(false)]
    public partial class uscManutencao_OP_Filtro : UserControl
    {
        /// <summary>
        /// Raised with this control as sender. It fires from the navigation container's refresh,
        /// with its buttons locked while handlers run, and on Enter in textEdit_OP or
        /// textEdit_Nosso_Pedido.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        // Enums.
        public enum eRequisitante
        {
            /// <summary>
            /// Only matters in Pegar_Descricao_Parcial_SQL_IN when Item_Fabricado is false.
            /// Manut_Componentes filters the Product_Filhos column directly, and the other three
            /// members use a correlated COUNT subquery.
            /// </summary>
            Manut_Sintetico,
            Manut_Componentes,
            Manut_Programacao,
            Manut_Apontamentos
        }

        // Properties.
        public BriveVan.Componentes.CALTARIXOpcoesGridView CALTARIX_OpcoesGridView { get { return caltarixOpcoesGridView_Principal; } }
        /// <summary>
        /// Returns the raw text. Pressing Enter raises the refresh while the box still has focus,
        /// so the LostFocus zero-padding may not have been applied yet.
        /// </summary>
        public String OP { get { return textEdit_OP.Text; } }
        public String Nosso_Pedido { get { return textEdit_Nosso_Pedido.Text; } }
        public String Pedido_Cliente { get { return textEdit_Pedido_Cliente.Text; } }
        public BriveVan.Objetos.clsOrdem_Producao_Tipo Tipo_de_OP
        {
            get
            {
                if (comboBoxEdit_Tipo_OP.SelectedIndex>0)
                    return new Objetos.clsOrdem_Producao_Tipo((Objetos.clsSessao)null) { ID = comboBoxEdit_Tipo_OP.CALTARIX_Pegar_Item().Chave };
                else
                    return null;
            }
        }
        public BriveVan.Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao Posicao
        {
            get
            {
                // The item key is the enum's integer value as text, as written by
                // Inicializar_Componentes, so converting it back to int gives the enum member.
                return (Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao)Convert.ToInt32(comboBoxEdit_Posicao.CALTARIX_Pegar_Item().Chave);
            }
        }
        public String Programacao_Exibir
        {
            get
            {
                // The "TODAS" option becomes an empty string, meaning no programming filter. Any
                // other option's EditValue is returned as it stands.
                if (radioGroup_Programacao.EditValue.ToString() != "TODAS")
                    return radioGroup_Programacao.EditValue.ToString();
                else
                    return String.Empty;
            }
        }
        public BriveVan.Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data Tipo_Data
        {
            get
            {
                // The three period buttons share GroupIndex 0, so at most one is checked. If none
                // is checked, the code falls back to Emissao.
                if (checkButton_Periodo_Emissao.Checked)
                {
                    return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Emissao;
                }
                else if (checkButton_Periodo_Previsao.Checked)
                {
                    return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Previsao;
                }
                else if (checkButton_Periodo_Conclusao.Checked)
                {
                    return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Conclusao;
                }
                else
                    return Negocios.Producao.OP.Manutencao_OP_Filtro.eTipo_Data.Emissao;
            }
        }
        public bool Data_Preenchida { get { return caltarixPeriodo_OP.CALTARIX_Data_Preenchida; } }
        public DateTime Data_Inicial { get { return caltarixPeriodo_OP.CALTARIX_Data_Inicial; } }
        public DateTime Data_Final { get { return caltarixPeriodo_OP.CALTARIX_Data_Final; } }
        public String Classificacao { get { return textEdit_Classificacao.Text; } }
        /// <summary>
        /// Paired with checkButton_Produto_Nao_Exibir through GroupIndex 1. True includes orders
        /// matching the product filter, and false excludes them.
        /// </summary>
        public bool Exibir_Produto { get { return checkButton_Produto_Exibir.Checked; } }
        /// <summary>
        /// Paired with checkButton_Produto_Item_Componente through GroupIndex 2. This value decides
        /// which branch Pegar_Descricao_Parcial_SQL_IN takes.
        /// </summary>
        public bool Item_Fabricado { get { return checkButton_Produto_Item_Fabricado.Checked; } }
        public bool Produto_Pai_Grade { get { return checkEdit_Grade.Checked; } }
        public BriveVan.Objetos.clsProduto Produto { get { return caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto; } }

        // Methods.
        public String Pegar_Descricao_Parcial_SQL_IN(eRequisitante requisitante)
        {
            // SQL.
            //  Coluna: prod_desc.

            if (comboBoxEdit_Descricao_Parcial.Properties.Items.Count == 0)
                return String.Empty;
            else
            {
                // Builds a condition that always ends in " AND " so the caller can append the next
                // clause; an empty list returns an empty string. Quotes are doubled and blank
                // items are skipped. Example with items ABC and O'X, Item_Fabricado and
                // Exibir_Produto both true: " (Product_Pai.prod_desc LIKE '%ABC%' OR
                // Product_Pai.prod_desc LIKE '%O''X%') AND ".
                StringBuilder myResultado = new StringBuilder();
                if (Item_Fabricado)
                {
                    if (Exibir_Produto)
                    {
                        myResultado.Append(" (");
                        foreach (String item in comboBoxEdit_Descricao_Parcial.Properties.Items)
                        {
                            if (!item.IsNullOrWhiteSpace())
                                myResultado.Append("Product_Pai.prod_desc LIKE '%" + item.Replace("'", "''") + "%' OR ");
                        }
                        // Removes the trailing " OR " (4 characters) left by the last item before
                        // closing the parenthesis.
                        myResultado.Remove(myResultado.Length - 4, 4).Append(") AND ");
                    }
                    else
                    {
                        myResultado.Append(" (");
                        foreach (String item in comboBoxEdit_Descricao_Parcial.Properties.Items)
                        {
                            if (!item.IsNullOrWhiteSpace())
                                myResultado.Append("Product_Pai.prod_desc NOT LIKE '%" + item.Replace("'", "''") + "%' AND ");
                        }
                        // The exclusion form joins with " AND ", so 5 characters are trimmed here
                        // instead of 4.
                        myResultado.Remove(myResultado.Length - 5, 5).Append(") AND ");
                    }
                }
                else
                {
                    // Counts this order's movement items whose product matches any term. The
                    // correlation poit_pror_fkey = pror_pkey requires the outer query to expose
                    // pror_pkey.
                    if ((eRequisitante.Manut_Sintetico == requisitante) ||
                            (eRequisitante.Manut_Apontamentos == requisitante) ||
                            (eRequisitante.Manut_Programacao == requisitante))
                    {
                        myResultado.Append(" (");
                        myResultado.AppendLine("SELECT COUNT(poit_prod_fkey)");
                        myResultado.AppendLine("FROM Production_Order_Moviment_Itens");
                        myResultado.AppendLine("INNER JOIN Product ON poit_prod_fkey = prod_pkey");
                        myResultado.AppendLine("WHERE poit_pror_fkey = pror_pkey");
                        myResultado.AppendLine("    AND (");

                        // The inner test stays LIKE/OR in both branches; only the comparison of
                        // the count changes. ">0" keeps orders with at least one matching item,
                        // and "=0" drops every order that has any matching item.
                        if (Exibir_Produto)
                        {
                            foreach (String item in comboBoxEdit_Descricao_Parcial.Properties.Items)
                            {
                                if (!item.IsNullOrWhiteSpace())
                                    myResultado.Append("prod_desc LIKE '%" + item.Replace("'", "''") + "%' OR ");
                            }
                            myResultado.Remove(myResultado.Length - 4, 4).Append(") )>0 AND ");
                        }
                        else
                        {
                            foreach (String item in comboBoxEdit_Descricao_Parcial.Properties.Items)
                            {
                                if (!item.IsNullOrWhiteSpace())
                                    myResultado.Append("prod_desc LIKE '%" + item.Replace("'", "''") + "%' OR ");
                            }
                            myResultado.Remove(myResultado.Length - 4, 4).Append(") )=0 AND ");
                        }
                    }
                    else if (eRequisitante.Manut_Componentes == requisitante)
                    {
                        // Here the terms are applied straight to the Product_Filhos alias, so each
                        // component row is kept or dropped on its own rather than the whole order.
                        myResultado.Append(" (");
                        if (Exibir_Produto)
                        {
                            foreach (String item in comboBoxEdit_Descricao_Parcial.Properties.Items)
                            {
                                if (!item.IsNullOrWhiteSpace())
                                    myResultado.Append("Product_Filhos.prod_desc LIKE '%" + item.Replace("'", "''") + "%' OR ");
                            }
                            myResultado.Remove(myResultado.Length - 4, 4).Append(") AND ");
                        }
                        else
                        {
                            foreach (String item in comboBoxEdit_Descricao_Parcial.Properties.Items)
                            {
                                if (!item.IsNullOrWhiteSpace())
                                    myResultado.Append("Product_Filhos.prod_desc NOT LIKE '%" + item.Replace("'", "''") + "%' AND ");
                            }
                            myResultado.Remove(myResultado.Length - 5, 5).Append(") AND ");
                        }
                    }
                }
                return myResultado.ToString();
            }
        }

        /// <summary>
        /// Set only while Ajustar_Filtro_Por_Produto runs, so a nested call made while it is
        /// changing controls returns at once.
        /// </summary>
        private bool myWorking_Ajustar_Filtro_Por_Produto = false;
        
        public uscManutencao_OP_Filtro()
        {
            InitializeComponent();
            // Runs before any handler below is attached, so the defaults it sets fire none of
            // them.
            Inicializar_Componentes();

            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Bloquear_Controles_SimpleButton(true);
                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, e);
                caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Bloquear_Controles_SimpleButton(false);
            };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                CALTARIX_Limpar_Filtros();
            };

            textEdit_OP.LostFocus += (s, e) =>
            {
                // Pads non-blank input to width 10 when the box loses focus; blank input is left
                // empty.
                if (textEdit_OP.Text.Trim().Length>0)
                    textEdit_OP.Text = textEdit_OP.Text.CALTARIX_Preencher_Zeros(10);
            };
            textEdit_OP.KeyDown += (s, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                    if (CALTARIX_Atualizar_Grid != null)
                        CALTARIX_Atualizar_Grid(this, e);
            };
            textEdit_Nosso_Pedido.LostFocus += (s, e) =>
            {
                // Pads only when CALTARIX_Pegar_Numeros returns the trimmed text unchanged;
                // otherwise the text stays as typed.
                if (textEdit_Nosso_Pedido.Text.Trim().Length > 0 &&
                        textEdit_Nosso_Pedido.Text.CALTARIX_Pegar_Numeros() == textEdit_Nosso_Pedido.Text.Trim())
                    textEdit_Nosso_Pedido.Text = textEdit_Nosso_Pedido.Text.CALTARIX_Preencher_Zeros(10);
            };
            textEdit_Nosso_Pedido.KeyDown += (s, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                    if (CALTARIX_Atualizar_Grid != null)
                        CALTARIX_Atualizar_Grid(this, e);
            };

            radioGroup_Item.EditValueChanged += (s, e) =>
            {
                Ajustar_Filtro_Por_Produto();
            };
            // Enter in the term box works the same as clicking the add button.
            textEdit_Descricao_Parcial.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Return)
                    {
                        SimpleButton_Adicionar_Click(s, e);
                    }
                };
            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            simpleButton_Remover.Click += (s, e) =>
                {
                    // Removes the selected term, then selects the last remaining one. Once the
                    // list is empty this sets the index to -1, which clears the selection.
                    if (comboBoxEdit_Descricao_Parcial.Properties.Items.Count > 0)
                        comboBoxEdit_Descricao_Parcial.Properties.Items.RemoveAt(comboBoxEdit_Descricao_Parcial.SelectedIndex);
                    comboBoxEdit_Descricao_Parcial.SelectedIndex = comboBoxEdit_Descricao_Parcial.Properties.Items.Count - 1;
                };
        }

        private void Inicializar_Componentes()
        {
            // With the text editor disabled, the user can only pick listed entries, so the key
            // lookups in the properties always find an item.
            comboBoxEdit_Posicao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Posicao.Properties.BeginUpdate();
            // Items are added in the order of the enum's integer values. CALTARIX_Limpar_Filtros
            // selects by casting the enum to an index, so the two must stay aligned.
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Ambos).ToString(), "<TODOS>");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.TotalmenteFabricado).ToString(), "TOTALMENTE FABRICADO");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.TotalmentePendenteDeFabricacao).ToString(), "TOTALMENTE PENDENTE");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.Misto).ToString(), "PARCIALMENTE FABRICADO/PENDENTE");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.ParcialmentePendenteOuTotalmente).ToString(), "TOTAL OU PARCIALMENTE PENDENTE");
            comboBoxEdit_Posicao.CALTARIX_Adicionar_Item(Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.ParcialmenteFabricadoOuTotalmente).ToString(), "TOTAL OU PARCIALMENTE FABRICADO");
            comboBoxEdit_Posicao.Properties.EndUpdate();

            comboBoxEdit_Rota.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Rota.Properties.BeginUpdate();
            // Index 0 ("<AMBOS>") is what CALTARIX_Limpar_Filtros selects as the default.
            comboBoxEdit_Rota.CALTARIX_Adicionar_Item("0", "<AMBOS>");
            comboBoxEdit_Rota.CALTARIX_Adicionar_Item("1", "SIM");
            comboBoxEdit_Rota.CALTARIX_Adicionar_Item("2", "NÃO");
            comboBoxEdit_Rota.Properties.EndUpdate();

            // Terms enter this list only through the add button, never by typing in the combo
            // itself.
            comboBoxEdit_Descricao_Parcial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            comboBoxEdit_Tipo_OP.CALTARIX_Carregar_Tipo_OP(Conexao, true, "<TODOS>");
            comboBoxEdit_Tipo_OP.Properties.Items.Insert(1, new CALTARIX.Dicionario("NULL", "<NÃO CLASSIFICADO>"));
            Conexao.Fechar();

            CALTARIX_Limpar_Filtros();
        }
        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            // Blank text is ignored, and duplicate terms are allowed. The new term is selected,
            // and the box is cleared and refocused so several terms can be entered in a row.
            if (!textEdit_Descricao_Parcial.Text.IsNullOrWhiteSpace())
            {
                comboBoxEdit_Descricao_Parcial.Properties.Items.Add(textEdit_Descricao_Parcial.Text);
                comboBoxEdit_Descricao_Parcial.SelectedIndex = comboBoxEdit_Descricao_Parcial.Properties.Items.Count - 1;
                textEdit_Descricao_Parcial.Text = String.Empty;
                textEdit_Descricao_Parcial.Focus();
            }
        }

        private void Ajustar_Filtro_Por_Produto()
        {
            if (myWorking_Ajustar_Filtro_Por_Produto)
                return;
            myWorking_Ajustar_Filtro_Por_Produto = true;
            // Only the panel matching the selected mode ("DIGITAR" or "CADASTRO") is shown.
            panelControl_Item_Descricao.Visible = radioGroup_Item.EditValue.ToString() == "DIGITAR";
            panelControl_Item_Cadastro.Visible = radioGroup_Item.EditValue.ToString() == "CADASTRO";
            if (radioGroup_Item.EditValue.ToString() == "CADASTRO")
            {
                // In registered-product mode, exclusion is forced off and the typed terms are
                // dropped, so Pegar_Descricao_Parcial_SQL_IN returns an empty string.
                checkButton_Produto_Exibir.Checked = true;
                checkButton_Produto_Nao_Exibir.Enabled = false;
                comboBoxEdit_Descricao_Parcial.Properties.Items.Clear();
                comboBoxEdit_Descricao_Parcial.Text = String.Empty;
            }
            else
            {
                // In typed mode, exclusion is allowed again and any registered product is cleared,
                // so only one kind of product filter is active at a time.
                checkButton_Produto_Nao_Exibir.Enabled = true;
                caltarixFiltro_Produto_Persistencia_Single.Limpar();
            }
            myWorking_Ajustar_Filtro_Por_Produto = false;
            return;
        }
        public void CALTARIX_Limpar_Filtros()
        {
            //Limpar Periodo.
            checkButton_Periodo_Emissao.Checked = true;
            // The period defaults to today for both ends, marked as filled, with Emissao as the
            // date type.
            caltarixPeriodo_OP.CALTARIX_Data_Inicial = DateTime.Now;
            caltarixPeriodo_OP.CALTARIX_Data_Final = DateTime.Now;
            caltarixPeriodo_OP.CALTARIX_Data_Preenchida = true;

            //Limpar Filtros.
            textEdit_OP.Text = String.Empty;
            textEdit_Nosso_Pedido.Text = String.Empty;
            textEdit_Pedido_Cliente.Text = String.Empty;
            comboBoxEdit_Tipo_OP.SelectedIndex = 0;
            // Selects the default position by casting the enum to an index. This relies on the
            // item order set in Inicializar_Componentes.
            comboBoxEdit_Posicao.SelectedIndex = Convert.ToInt32(Negocios.Producao.OP.Manutencao_OP_Filtro.eOP_Posicao.ParcialmentePendenteOuTotalmente);
            radioGroup_Programacao.EditValue = "TODAS";
            checkEdit_Apenas_Em_Quarentena.Checked = false;
	        textEdit_Classificacao.Text = String.Empty;
	        comboBoxEdit_Rota.SelectedIndex = 0;
            
            // The first call comes from the constructor before the EditValueChanged handler is
            // attached, which is why Ajustar_Filtro_Por_Produto is also called explicitly at the
            // end.
            radioGroup_Item.EditValue = "CADASTRO";
            caltarixFiltro_Produto_Persistencia_Single.Limpar();
            checkEdit_Grade.Checked = false;
            
            // Clears the typed terms here as well, because Ajustar_Filtro_Por_Produto may return
            // early on the reentrancy flag.
            comboBoxEdit_Descricao_Parcial.Properties.Items.Clear();
            textEdit_Descricao_Parcial.Text = String.Empty;
            Ajustar_Filtro_Por_Produto();
        }
    }
}
