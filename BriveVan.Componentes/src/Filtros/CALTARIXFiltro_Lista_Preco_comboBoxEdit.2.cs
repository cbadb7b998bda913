using System;
using System.ComponentModel;
using CALTARIX;
using CALTARIX.Extensions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filtro com ComboBoxEdit para as listas de preços
    /// </summary>
    public partial class CALTARIXFiltro_Lista_Preco_comboBoxEdit : XtraUserControl
    {
        /// <summary>
        /// Classe que representa cada lista de preço
        /// </summary>
        public class Lista_Preco
        {
            /// <summary>
            /// Número da Lista
            /// </summary>
            public int Numero { get; private set; }

            /// <summary>
            /// Nome cadastrado na Parametrização
            /// </summary>
            public string Nome { get; private set; }

            /// <summary>
            /// Indica que não é uma lista e sim o preço da tabela de contrato
            /// </summary>
            public bool De_Contrato { get { return Numero == 0; } }

            /// <summary>
            /// Indica se a lista está inativa
            /// </summary>
            public bool Inativo { get; private set; }

            /// <summary>
            /// Construtor da Lista de Preço
            /// </summary>
            /// <param name="numero"></param>
            /// <param name="nome"></param>
            /// <param name="inativo"></param>
            public Lista_Preco(int numero, string nome, bool inativo)
            {
                this.Numero = numero;
                this.Nome = nome;
                this.Inativo = inativo;
            }

            /// <summary>
            /// Retorna o preço do produto na Lista de Preço atual
            /// </summary>
            /// <param name="conexao">Conexão SQL</param>
            /// <param name="produto">Produto</param>
            /// <param name="cliente">Cliente</param>
            /// <returns>Retorna o preço na lista de preço atual</returns>
            public decimal CALTARIX_Pegar_Preco(ConexaoSqlClient conexao, clsProduto produto, clsCliente cliente = null)
            {
                // List 0 with a customer returns that customer's contract price. List 1 reads
                // prod_sell_price, with null read as 0. Lists 2 to 10 read prod_sell_priceN. Any
                // other number returns 0, including list 0 without a customer.
                string sSQL = string.Empty;

                //Se for lista de contrato, retorna o preço do cliente
                if (this.Numero == 0 && cliente != null)
                {
                    clsCliente cli = new clsCliente(null, conexao);
                    cli.ID = cliente.ID;
                    return cli.Pegar_Preco_Contrato(produto);
                }

                //Preço base, campo prod_sell_price
                if (Numero == 1)
                {
                    sSQL = "SELECT ISNULL(prod_sell_price, 0) AS Preco FROM Product WHERE prod_pkey = '" + Escapar_Sql(produto.Pkey) + "'";
                }
                //Listas de 2 a 10, campo prod_sell_pricN
                else if (Numero > 0 && Numero <= 10)
                {
                    // The column name is built from the list number. List 1 is handled above, so
                    // only 2 to 10 reach here. For example, list 7 reads prod_sell_pric7.
                    sSQL = string.Format("SELECT ISNULL(prod_sell_pric{0}, 0) AS Preco FROM Product WHERE prod_pkey = '{1}'", Numero, Escapar_Sql(produto.Pkey));
                }
                else
                {
                    return 0M;
                }

                decimal valor = Convert.ToDecimal(conexao.Pegar_Campo(sSQL, null));

                return valor;
            }

            /// <summary>
            /// Escapa as aspas simples de um valor usado dentro de um literal SQL
            /// </summary>
            private static string Escapar_Sql(object valor)
            {
                // Each single quote is doubled so the value stays inside the quoted literal. For
                // example, O'Neil becomes O''Neil.
                return Convert.ToString(valor)?.Replace("'", "''");
            }
        }

        /// <summary>
        /// Classe de Evento de Seleção de Lista
        /// </summary>
        public class ListaEventArgs : EventArgs
        {
            /// <summary>
            /// Lista de Preço selecionada
            /// </summary>
            public CALTARIXFiltro_Lista_Preco_comboBoxEdit.Lista_Preco Lista { get; private set; }

            /// <summary>
            /// Construtor da Classe
            /// </summary>
            /// <param name="lista">Lista Selecionada</param>
            public ListaEventArgs(CALTARIXFiltro_Lista_Preco_comboBoxEdit.Lista_Preco lista)
            {
                this.Lista = lista;
            }

        }

        /// <summary>
        /// Evento de Atualização de Seleção de Lista
        /// </summary>
        public event EventHandler<ListaEventArgs> CALTARIX_Lista_Selecionada;

        /// <summary>
        /// Retorna o ComboBox interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle ComboBoxEdit interno")]
        public ComboBoxEdit CALTARIX_Controle_ComboBoxEdit { get { return this.comboBoxEdit_Preco; } }

        /// <summary>
        /// An index of -1 means no selection. This is also the state before loading and when no
        /// list was loaded.
        /// </summary>
        [Browsable(false)]
        [Description("Indica se há ou não uma lista de preço selecionada")]
        public bool CALTARIX_Possui_Lista_Preco_Selecionada { get { return this.comboBoxEdit_Preco.SelectedIndex != -1; } }

        /// <summary>
        /// Retorna a lista de preço atual
        /// </summary>
        [Browsable(false)]
        [Description("Retorna ou seta a Lista de Preço")]
        public Lista_Preco CALTARIX_Lista_Preco
        {
            get
            {
                if(!CALTARIX_Possui_Lista_Preco_Selecionada)
                    return null;

                // Each combo item carries its Lista_Preco in Objeto. The "as" cast gives null if
                // the item holds another type.
                Lista_Preco lp = comboBoxEdit_Preco.CALTARIX_Pegar_Item().Objeto as Lista_Preco;
                return lp;
            }
        }


        /// <summary>
        /// Construtor
        /// </summary>
        public CALTARIXFiltro_Lista_Preco_comboBoxEdit()
        {
            InitializeComponent();

            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Inicialização dos componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.comboBoxEdit_Preco.Location = new System.Drawing.Point(0, 0);
            this.Height = this.comboBoxEdit_Preco.Height;
            this.Width = this.comboBoxEdit_Preco.Width;

            // The width follows this control and the height follows the combo, so the control is
            // never taller than the combo.
            this.Resize += (s, e) => 
            { 
                this.comboBoxEdit_Preco.Width = this.Width; 
                this.Height = this.comboBoxEdit_Preco.Height; 
            };

            // With typing disabled, the value can only be one of the loaded lists.
            comboBoxEdit_Preco.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Raised on every index change, including the automatic pick of the first item during
            // loading. The list passed is null when nothing is selected.
            this.comboBoxEdit_Preco.SelectedIndexChanged += (s, e) => 
            {
                ListaEventArgs args = new ListaEventArgs(this.CALTARIX_Lista_Preco);
                if (this.CALTARIX_Lista_Selecionada != null)
                    this.CALTARIX_Lista_Selecionada(this, args);
            };
        }

        /// <summary>
        /// Carregar as listas de preço
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="bExibir_Preco_Contrato"></param>
        /// <param name="bExibir_Inativos"></param>
        /// <param name="bExibir_Numero_Lista"></param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, bool bExibir_Preco_Contrato, bool bExibir_Inativos = false, bool bExibir_Numero_Lista = true)
        {
            // The items are appended and never cleared, so calling this twice lists every entry
            // twice. BeginUpdate and EndUpdate wrap the whole fill.
            this.comboBoxEdit_Preco.Properties.BeginUpdate();

            for (int i = 1; i <= 10; i++)
            {
                // num goes into the inactive-flag key and the default name. The PRICE_{0}_NAME key
                // uses the bare number i.
                string num = i.ToString().CALTARIX_Preencher_Zeros(2);

                string sInativo = clsParametro.Pegar(objConexao, "LISTA_PRECO_" + num + "_INATIVO", "0").Valor.ToString();

                // Only the exact text "1" marks a list as inactive. Inactive lists are skipped
                // unless bExibir_Inativos is true.
                if (sInativo == "1" && bExibir_Inativos == false)
                    continue;

                string sNome = clsParametro.Pegar(objConexao, string.Format("PRICE_{0}_NAME", i), "Lista " + num).Valor.ToString();

                // A blank stored name falls back to the localized name pattern with the list
                // number.
                if (sNome.IsNullOrWhiteSpace())
                    sNome = string.Format(Idioma.CALTARIXFiltro_Lista_Preco_Nome, num);

                Lista_Preco lp = new Lista_Preco(i, sNome, sInativo == "1");

                // With numbers shown, list 3 named Atacado appears as "3 - Atacado". The item key
                // is always the bare number as text.
                if (bExibir_Numero_Lista)
                    this.comboBoxEdit_Preco.CALTARIX_Adicionar_Item(i.ToString(), String.Format("{0:N0} - {1}", i, sNome), lp);
                else
                    this.comboBoxEdit_Preco.CALTARIX_Adicionar_Item(i.ToString(), sNome, lp);

            }

            // The contract entry is always added last, with number 0, and is never inactive.
            if (bExibir_Preco_Contrato)
            {
                Lista_Preco lp = new Lista_Preco(0, Idioma.CALTARIXFiltro_Lista_Preco_Contrato, false);
                this.comboBoxEdit_Preco.CALTARIX_Adicionar_Item("0", Idioma.CALTARIXFiltro_Lista_Preco_Contrato, lp);
            }

            // The first entry loaded is selected, which raises CALTARIX_Lista_Selecionada. The
            // contract entry comes first only when every numbered list was skipped.
            if (this.comboBoxEdit_Preco.Properties.Items.Count > 0)
                this.comboBoxEdit_Preco.SelectedIndex = 0;

            this.comboBoxEdit_Preco.Properties.EndUpdate();

        }

        /// <summary>
        /// Posiciona a lista do contrato
        /// </summary>
        /// <returns></returns>
        public Lista_Preco CALTARIX_Posicionar_Lista_Contrato()
        {
            // Number 0 is the contract entry. Returns null when it was not loaded.
            return this._Percorrer_Listas(0, true);
        }

        /// <summary>
        /// Posiciona a lista na lista disponível
        /// </summary>
        /// <param name="numero">Número da lista</param>
        /// <returns></returns>
        public Lista_Preco CALTARIX_Posicionar_Lista(int numero)
        {
            return this._Percorrer_Listas(numero, true);
        }

        /// <summary>
        /// Pegar uma determinada lista aqui disponível
        /// </summary>
        /// <param name="numero">Número da Lista</param>
        /// <returns></returns>
        public Lista_Preco CALTARIX_Pegar_Lista(int numero)
        {
            return this._Percorrer_Listas(numero, false);
        }

        /// <summary>
        /// Retorna a lista de preço do contrato, caso exista no combobox
        /// </summary>
        /// <returns>Lista de Preço do Contrato</returns>
        public Lista_Preco CALTARIX_Pegar_Lista_Contrato()
        {
            return this._Percorrer_Listas(0, false);
        }

        /// <summary>
        /// Posicionar a lista do cliente
        /// </summary>
        /// <param name="cliente"></param>
        /// <returns></returns>
        public Lista_Preco CALTARIX_Posicionar_Lista_do_Cliente(clsCliente cliente)
        {
            // Opens a separate connection only to read the customer's default list number, closes
            // it, then selects that list. Returns null if that number is not in the combo.
            var lConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            clsCliente cliTemp = new clsCliente(GlobalUtil.Sessao.Sessao_Atual, lConexao);
            cliTemp.ID = cliente.ID;
            cliTemp.Carregar_Atributo(cliTemp, "Lista_Preco_Padrao_Numero");

            lConexao.Fechar();

            return CALTARIX_Posicionar_Lista(cliTemp.Lista_Preco_Padrao_Numero);
        }

        /// <summary>
        /// Percorrer o combobox para retornar a lista de preço
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="bSelecionar"></param>
        /// <returns></returns>
        private Lista_Preco _Percorrer_Listas(int numero, bool bSelecionar)
        {
            // Returns the first item whose number matches, or null if none does. When bSelecionar
            // is true it also moves the selection, which raises the selection event if the index
            // changes.
            Lista_Preco lista = null;

            for (int i = 0; i < this.comboBoxEdit_Preco.Properties.Items.Count; i++)
            {
                // Every item is expected to be a Dicionario whose Objeto is a Lista_Preco.
                CALTARIX.Dicionario caltarixDicionario = this.comboBoxEdit_Preco.Properties.Items[i] as CALTARIX.Dicionario;
                Lista_Preco lp = caltarixDicionario.Objeto as Lista_Preco;

                if (lp.Numero == numero)
                {
                    if (bSelecionar)
                        this.comboBoxEdit_Preco.SelectedIndex = i;

                    lista = lp;
                    break;
                }
            }

            return lista;
        }

     
    }


}
