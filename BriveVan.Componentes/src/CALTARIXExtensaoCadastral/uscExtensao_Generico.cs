using CALTARIX.Extensions;
using CALTARIX.Winforms.Componentes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
    [ToolboxItem(false)]
    public partial class uscExtensao_Generico : UserControl
    {
        /// <summary>
        /// This must match the highest control suffix (01 to 20). CALTARIX_Limpar and
        /// CALTARIX_Setar_CheckEdit_Indeterminado loop up to this value, so raising it needs
        /// controls with the new suffixes.
        /// </summary>
        private const int iMaxControls = 20; // limite de controles para cada extensão

        /// <summary>
        /// This is the number of dictionary rows mapped to a control during the last
        /// initialisation. Zero means no extension field is shown.
        /// </summary>
        public int CALTARIX_Count { get; private set; }

        /// <summary>
        /// Construtor padrão do componente
        /// </summary>
        public uscExtensao_Generico()
        {
            // InitializeComponent must run first, because it creates every editor and layout item
            // the rest of the class uses.
            InitializeComponent(); // inicializa componentes do form
            Inicializar_Componentes();
            accordionControlElement_Todos.Click += (s, e) =>
            {
                return;
            };
        }

        #region Roots

        /// <summary>
        /// Inicializar os componentes
        /// </summary>
        private void Inicializar_Componentes()
        {

        }

        /// <summary>
        /// Inicialiar os dados do grupo do CALTARIX
        /// </summary>
        private void Inicializar_Campos()
        {
            // The count is reset on every initialisation, so it only reflects the last dictionary
            // loaded.
            CALTARIX_Count = 0; // inicializar a contagem do CALTARIX

            // Esconder os campos para realizar as atribuições
            layoutControl_Principal.BeginUpdate();
            // "#" is a marker, not a label. Esconder_Campos_Nao_Utilizados hides every item whose
            // text is still exactly "#" after the dictionary pass. Any label other than "#" keeps
            // the item on screen, and a dictionary label that is literally "#" gets hidden.
            layoutControlItem_Texto_01.Text = "#";
            layoutControlItem_Texto_02.Text = "#";
            layoutControlItem_Texto_03.Text = "#";
            layoutControlItem_Texto_04.Text = "#";
            layoutControlItem_Texto_05.Text = "#";
            layoutControlItem_Texto_06.Text = "#";
            layoutControlItem_Texto_07.Text = "#";
            layoutControlItem_Texto_08.Text = "#";
            layoutControlItem_Texto_09.Text = "#";
            layoutControlItem_Texto_10.Text = "#";
            layoutControlItem_Texto_11.Text = "#";
            layoutControlItem_Texto_12.Text = "#";
            layoutControlItem_Texto_13.Text = "#";
            layoutControlItem_Texto_14.Text = "#";
            layoutControlItem_Texto_15.Text = "#";
            layoutControlItem_Texto_16.Text = "#";
            layoutControlItem_Texto_17.Text = "#";
            layoutControlItem_Texto_18.Text = "#";
            layoutControlItem_Texto_19.Text = "#";
            layoutControlItem_Texto_20.Text = "#";
            layoutControlItem_Numero_01.Text = "#";
            layoutControlItem_Numero_02.Text = "#";
            layoutControlItem_Numero_03.Text = "#";
            layoutControlItem_Numero_04.Text = "#";
            layoutControlItem_Numero_05.Text = "#";
            layoutControlItem_Numero_06.Text = "#";
            layoutControlItem_Numero_07.Text = "#";
            layoutControlItem_Numero_08.Text = "#";
            layoutControlItem_Numero_09.Text = "#";
            layoutControlItem_Numero_10.Text = "#";
            layoutControlItem_Numero_11.Text = "#";
            layoutControlItem_Numero_12.Text = "#";
            layoutControlItem_Numero_13.Text = "#";
            layoutControlItem_Numero_14.Text = "#";
            layoutControlItem_Numero_15.Text = "#";
            layoutControlItem_Numero_16.Text = "#";
            layoutControlItem_Numero_17.Text = "#";
            layoutControlItem_Numero_18.Text = "#";
            layoutControlItem_Numero_19.Text = "#";
            layoutControlItem_Numero_20.Text = "#";
            layoutControlItem_Data_01.Text = "#";
            layoutControlItem_Data_02.Text = "#";
            layoutControlItem_Data_03.Text = "#";
            layoutControlItem_Data_04.Text = "#";
            layoutControlItem_Data_05.Text = "#";
            layoutControlItem_Data_06.Text = "#";
            layoutControlItem_Data_07.Text = "#";
            layoutControlItem_Data_08.Text = "#";
            layoutControlItem_Data_09.Text = "#";
            layoutControlItem_Data_10.Text = "#";
            layoutControlItem_Data_11.Text = "#";
            layoutControlItem_Data_12.Text = "#";
            layoutControlItem_Data_13.Text = "#";
            layoutControlItem_Data_14.Text = "#";
            layoutControlItem_Data_15.Text = "#";
            layoutControlItem_Data_16.Text = "#";
            layoutControlItem_Data_17.Text = "#";
            layoutControlItem_Data_18.Text = "#";
            layoutControlItem_Data_19.Text = "#";
            layoutControlItem_Data_20.Text = "#";
            layoutControlItem_Check_01.Text = "#";
            layoutControlItem_Check_02.Text = "#";
            layoutControlItem_Check_03.Text = "#";
            layoutControlItem_Check_04.Text = "#";
            layoutControlItem_Check_05.Text = "#";
            layoutControlItem_Check_06.Text = "#";
            layoutControlItem_Check_07.Text = "#";
            layoutControlItem_Check_08.Text = "#";
            layoutControlItem_Check_09.Text = "#";
            layoutControlItem_Check_10.Text = "#";
            layoutControlItem_Check_11.Text = "#";
            layoutControlItem_Check_12.Text = "#";
            layoutControlItem_Check_13.Text = "#";
            layoutControlItem_Check_14.Text = "#";
            layoutControlItem_Check_15.Text = "#";
            layoutControlItem_Check_16.Text = "#";
            layoutControlItem_Check_17.Text = "#";
            layoutControlItem_Check_18.Text = "#";
            layoutControlItem_Check_19.Text = "#";
            layoutControlItem_Check_20.Text = "#";
            // Pairing BeginUpdate and EndUpdate makes the layout recalculate once, not once for
            // each of the eighty label changes.
            layoutControl_Principal.EndUpdate();
        }

        #endregion Roots

        #region Inicializar Extensões

        /// <summary>
        /// Inicializar os campos da extensão de produto
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Produto(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The prefix is the column prefix of the dictionary table. Columns are read as prefix
            // + "_campo" and prefix + "_campo_nome", here "prexd_campo" and "prexd_campo_nome".
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Product_Extensao_Dicionario", "prexd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de fornecedor
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Fornecedor(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Distributor_Extensao_Dicionario", "dsexd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de cliente
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Cliente(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Customer_Extensao_Dicionario", "cusxd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de ferramentas
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Ferramenta(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Ferramentas_Extensao_Dicionario", "fexdc");
        }

        /// <summary>
        /// Inicializar os campos da extensão de filial
        /// </summary>
        /// <param name="objConexao"></param>
        public void CALTARIX_Inicializar_Extensao_Filial(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Site_Extensao_Dicionario", "siexd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de Ordem de Serviço
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Ordem_Servico(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "OS_Extensao_Dicionario", "osexd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de Listas de preço
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Lista_Preco(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Produto_Lista_Preco_Extensao_Dicionario", "lpexd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de evento de followUp
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Evento_FollowUp(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "CRM_Follow_Up_Extensao_Dicionario", "crmxd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de funcionário
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Funcionario(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Employee_Extensao_Dicionario", "empxd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de projeto
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Projeto(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Projetos_Extensao_Dicionario", "prjxd");
        }

        /// <summary>
        /// Inicializar os campos da extensão de Pre-despesa
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Pre_Despesa(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Pre_Account_ToPay_Extensao_Dicionario", "patxd");
        }


        /// <summary>
        /// Inicializar os campos da extensão de Condição de pagamento
        /// </summary>
        public void CALTARIX_Inicializar_Extensao_Condicao_Pagamento(CALTARIX.ConexaoSqlClient objConexao)
        {
            _CALTARIX_Inicializar_Extensao_Generico(objConexao, "Installmenting_Extensao_Dicionario", "talxd");
        }

        /// <summary>
        /// Inicializar os campos da extensão recebida
        /// </summary>
        private void _CALTARIX_Inicializar_Extensao_Generico(CALTARIX.ConexaoSqlClient objConexao, string sTabela, string sApelido)
        {
            // Inicialiar os dados
            Inicializar_Campos();

            // Controles dos tipos encontrados
            bool bIsVarchar = false;
            // These flags record which editor types appeared at least once. They are only used to
            // decide on the side spacer.
            bool bIsDateTime = false;
            bool bIsNumeric = false;
            bool bIsBit = false;

            // Comandos
            string sSQL = "SELECT * FROM " + sTabela + " ORDER BY " + sApelido + "_campo";
            // The table and prefix come only from the constant strings passed by the public
            // initialisers above. Rows are read from the first table of the result, ordered by the
            // field-name column.
            System.Data.DataSet objData = objConexao.Carregar_DataSet(sSQL);
            // Each row is mapped by its field name. The name must contain one of "_varchar_",
            // "_numeric_", "_datetime_" or "_bit_", and the suffix from CALTARIX_Pegar_Direita(2)
            // must match a control number. For example, a text field whose name yields "07" lands
            // in textEdit_07. The checks run in that order, so a name containing two type markers
            // uses the first one matched.
            foreach (System.Data.DataRow row in objData.Tables[0].Rows)
            {
                // Qual campo deverá ser colocado o valor
                var sSufixo = row[sApelido + "_campo"].ToString().CALTARIX_Pegar_Direita(2);

                // Qual campo existe na página
                Control objControl = null;

                // Verificar quem é o objeto para encontrar na página
                if (row[sApelido + "_campo"].ToString().IndexOf("_varchar_") >= 0)
                {
                    // Descobrir o padrão do nome
                    objControl = layoutControl_Principal.GetControlByName("textEdit_" + sSufixo);
                    bIsVarchar = true;
                }
                else if (row[sApelido + "_campo"].ToString().IndexOf("_numeric_") >= 0)
                {
                    // Descobrir o padrão do nome
                    objControl = layoutControl_Principal.GetControlByName("caltarixTextEditNumero_" + sSufixo);
                    bIsNumeric = true;
                }
                else if (row[sApelido + "_campo"].ToString().IndexOf("_datetime_") >= 0)
                {
                    // Descobrir o padrão do nome
                    objControl = layoutControl_Principal.GetControlByName("dateEdit_" + sSufixo);
                    bIsDateTime = true;
                }
                else if (row[sApelido + "_campo"].ToString().IndexOf("_bit_") >= 0)
                {
                    // Descobrir o padrão do nome
                    objControl = layoutControl_Principal.GetControlByName("checkEdit_" + sSufixo);
                    // A CheckEdit shows its own caption next to the box, so the label goes on the
                    // control as well as on its layout item.
                    if (objControl != null) objControl.Text = row[sApelido + "_campo_nome"].ToString();
                    bIsBit = true;
                }

                // A row whose name has no type marker, or whose suffix matches no control, is
                // skipped. It is not counted, and its slot keeps "#" and gets hidden.
                if (objControl != null)
                {
                    // Recuperar o item e setar os dados para exibição
                    var objItem = layoutControl_Principal.GetItemByControl(objControl);
                    // The item is forced visible before its label is set, whatever visibility it
                    // had at design time.
                    objItem.Visibility = LayoutVisibility.Always;
                    // Replacing the "#" marker with the dictionary label is what keeps this item
                    // out of the hiding pass that runs after the loop.
                    objItem.Text = row[sApelido + "_campo_nome"].ToString();
                    // The tag keeps the full dictionary field name, so each visible control can be
                    // tied back to its column.
                    objControl.Tag = row[sApelido + "_campo"].ToString(); // tag com o campo

                    // Duplicate dictionary rows with the same type and suffix hit the same control
                    // and are counted twice.
                    CALTARIX_Count++; // incrementar a contagem de campos do CALTARIX
                }
            }

            // The side spacer is hidden only when the dictionary produced yes/no fields and no
            // field of any other type. Nothing here shows it again, so it stays hidden if the
            // panel is later initialised for another record type.
            if (bIsBit && !bIsVarchar && !bIsDateTime && !bIsNumeric)
            {
                // Hiding the spacer lets the check boxes use the width it would otherwise reserve.
                emptySpaceItem_Lateral.Visibility = LayoutVisibility.Never;
            }

            // Esconder os campos da página que não foram utilizados
            Esconder_Campos_Nao_Utilizados();
        }

        /// <summary>
        /// Esconder os campos da página que não foram utilizados
        /// </summary>
        private void Esconder_Campos_Nao_Utilizados()
        {
            // Esconder os campos da página que não foram utilizados
            List<LayoutControlItem> itemsToHide = new List<LayoutControlItem>();

            // Iterar sobre todos os itens do LayoutControl
            for (int i = 0; i < layoutControl_Principal.Root.Items.Count; i++)
            {
                // Only items placed directly in Root are checked. An item nested inside a group is
                // never hidden here, even if it still shows "#".
                if (layoutControl_Principal.Root.Items[i] is LayoutControlItem item && item.Text == "#")
                {
                    // Adicionar o item à lista de itens a serem ocultados
                    itemsToHide.Add(item);
                }
            }


            // Começar a atualização
            layoutControl_Principal.BeginUpdate();

            // Ocultar os itens na lista
            foreach (var item in itemsToHide)
            {
                // Items are collected first and hidden in a second loop because hiding takes the
                // item out of Root.Items. Hiding inside the index loop would shift the indexes and
                // skip the item that follows each hidden one.
                item.HideToCustomization();
                // This also keeps the hidden item out of the customization form, so the user
                // cannot drag an unused slot back onto the panel.
                item.ShowInCustomizationForm = false; // Remover do formulário de personalização
            }

            // Finalizar a atualização
            layoutControl_Principal.EndUpdate();
        }

        #endregion Inicializar Extensões

        #region Métodos Públicos das Extensões

        /// <summary>
        /// Limpar os dados das extensões
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Every slot is reset, visible or hidden. Date controls are looked up by padded name,
            // so i = 7 finds "dateEdit_07", and a control with that name must exist or indexing
            // the empty result throws.
            for (var i = 1; i <= iMaxControls; i++)
            {
                // Text goes to empty, number to zero and yes/no to false. The date is set to null
                // so the editor shows no date.
                CALTARIX_Setar_Valor_Texto(i, string.Empty);
                CALTARIX_Setar_Valor_Numero(i, 0);
                CALTARIX_Setar_Valor_Booleano(i, false);
                ((DateEdit)Controls.Find("dateEdit_" + (i).ToString().CALTARIX_Preencher_Zeros(2), true)[0]).EditValue = null;
            }
        }

        /// <summary>
        /// Colocar os checkeditos em indeterminado
        /// </summary>
        public void CALTARIX_Setar_CheckEdit_Indeterminado()
        {
            for (var i = 1; i <= iMaxControls; i++)
            {
                // This sets all twenty check boxes, including hidden ones, to the third state,
                // which is distinct from unchecked.
                CALTARIX_Setar_Valor_Booleano(i, CheckState.Indeterminate);
            }
        }

        #endregion Métodos Públicos das Extensões
    }
}
