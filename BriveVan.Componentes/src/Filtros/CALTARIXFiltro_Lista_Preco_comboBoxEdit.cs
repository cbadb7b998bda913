using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filtro padronizado de Lista de Preço
    /// </summary>
    public class CALTARIXFiltro_Lista_Preco_comboBoxEdit : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Preco;
        
        /// <summary>
        /// Filtro padronizado de Lista de Preço
        /// </summary>
        public CALTARIXFiltro_Lista_Preco_comboBoxEdit()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }


        /// <summary>
        /// The combo sits at the origin and sets the control's size. On resize the combo takes the
        /// control's width, and the height goes back to the combo's height.
        /// </summary>
        private void Inicializar_Componentes()
        {
            comboBoxEdit_Preco.Location = new Point(0, 0);
            this.Height = comboBoxEdit_Preco.Height;
            this.Width = comboBoxEdit_Preco.Width;
            this.Resize += (s, e) =>
            {
                comboBoxEdit_Preco.Width = this.Width;
                this.Height = comboBoxEdit_Preco.Height;
            };
            // The text editor is disabled, so the value can only be one of the added items, or
            // none when SelectedIndex is -1.
            comboBoxEdit_Preco.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // This also fires when the index is set from code, as in CALTARIX_Carregar and
            // _Percorrer_Listas. The args carry null when nothing is selected.
            comboBoxEdit_Preco.SelectedIndexChanged += (s, e) =>
            {
                ListaEventArgs args = new ListaEventArgs(this.CALTARIX_Lista_Preco);
                CALTARIX_Lista_Selecionada?.Invoke(this, args);
            };
        }


        /// <summary>
        /// Retorna o controle ComboBoxEdit interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle ComboBoxEdit interno")]
        public DevExpress.XtraEditors.ComboBoxEdit CALTARIX_Controle_ComboBoxEdit
        {
            get { return comboBoxEdit_Preco; }
        }

        /// <summary>
        /// Indica se há ou não uma lista de preço selecionada
        /// </summary>
        [Browsable(false)]
        [Description("Indica se há ou não uma lista de preço selecionada")]
        public bool CALTARIX_Possui_Lista_Preco_Selecionada
        {
            get
            {
                // -1 means no item is selected, for example after a load that added no lists.
                return (comboBoxEdit_Preco.SelectedIndex != -1);
            }
        }

        /// <summary>
        /// Retorna a Lista de Preço
        /// </summary>
        [Browsable(false)]
        [Description("Retorna ou seta a Lista de Preço")]
        public Lista_Preco CALTARIX_Lista_Preco
        {
            get
            {
                if (!CALTARIX_Possui_Lista_Preco_Selecionada)
                    return null;

                // Objeto is the Lista_Preco attached to the item in CALTARIX_Carregar.
                return comboBoxEdit_Preco.CALTARIX_Pegar_Item().Objeto as CALTARIXFiltro_Lista_Preco_comboBoxEdit.Lista_Preco;
            }
        }

        /// <summary>
        /// Carregar preços de venda parametrizados.
        /// </summary>
        /// <param name="objConexao">Collection de conexões</param>
        /// <param name="bExibir_Preco_Contrato">Indica se incluirá o item de preço de contrato na listagem</param>
        /// <param name="bExibir_Inativos">Indica se deve exibir ou não listas de preço inativas. O padrão é false</param>
        /// <param name="bExibir_Numero_Lista">Indica se eve exibir os números das listas antes das descrições. O padrão é true</param>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, bool bExibir_Preco_Contrato, bool bExibir_Inativos = false, bool bExibir_Numero_Lista = true)
        {
            // Items already in the combo are kept, so each call adds another full set of lists.
            comboBoxEdit_Preco.Properties.BeginUpdate();

            // Lists are numbered 1 to 10. The inactive flag key uses sIndice, but the name key
            // uses the plain number. For i = 3 the name key is "PRICE_3_NAME".
            for (int i = 1; i <= 10; i++) // 10 listas de preço
            {
                string sIndice = (i).ToString().CALTARIX_Preencher_Zeros(2);
                string sInativo = BriveVan.Objetos.clsParametro.Pegar(objConexao, "LISTA_PRECO_" + sIndice + "_INATIVO", "0").Valor.ToString();
                // Only the exact value "1" marks a list inactive. Any other value, including the
                // default "0", counts as active.
                if (sInativo != "1" || bExibir_Inativos)
                {
                    string sNome = BriveVan.Objetos.clsParametro.Pegar(objConexao, "PRICE_" + i.ToString() + "_NAME", "Lista " + sIndice).Valor.ToString();
                    // A blank configured name falls back to the localized name pattern built from
                    // sIndice.
                    if (sNome.IsNullOrWhiteSpace())
                        sNome = string.Format(BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Lista_Preco_Nome, sIndice);

                    Lista_Preco objLP = new Lista_Preco(i, sNome, sInativo == "1");
                    // The item key is always i.ToString(). Only the caption changes: with numbers
                    // shown, list 3 named "Varejo" shows as "3 - Varejo".
                    if (bExibir_Numero_Lista)
                        comboBoxEdit_Preco.CALTARIX_Adicionar_Item(i.ToString(), string.Format("{0:N0} - {1}", i, sNome), objLP);
                    else
                        comboBoxEdit_Preco.CALTARIX_Adicionar_Item(i.ToString(), sNome, objLP);
                }
            }

            // The contract entry is always last, has number 0 and is never inactive.
            if (bExibir_Preco_Contrato)
            {
                Lista_Preco objLPcontrato = new CALTARIXFiltro_Lista_Preco_comboBoxEdit.Lista_Preco(0, BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Lista_Preco_Contrato, false);
                comboBoxEdit_Preco.CALTARIX_Adicionar_Item("0", BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Lista_Preco_Contrato, objLPcontrato);
            }

            // The first item is selected when any exist. With no items the index stays -1 and
            // CALTARIX_Lista_Preco returns null.
            if (comboBoxEdit_Preco.Properties.Items.Count > 0)
                comboBoxEdit_Preco.SelectedIndex = 0;

            comboBoxEdit_Preco.Properties.EndUpdate();
        }
        
        
        /// <summary>
        /// Posiciona na lista de contrato.
        /// </summary>
        public Lista_Preco CALTARIX_Posicionar_Lista_Contrato()
        {
            return _Percorrer_Listas(0);
        }


        /// <summary>
        /// Posiciona na lista solicitada.
        /// </summary>
        /// <param name="numero">Numero da lista de preco a posicionar no controle</param>
        /// <returns>retorna o objeto Lista_Preco correspondente ao numero informado.</returns>
        public Lista_Preco CALTARIX_Posicionar_Lista(int numero)
        {
            return _Percorrer_Listas(numero);
        }


        /// <summary>
        /// Apenas percorre a lista retornando um objeto com as informações da lista informada, sem posicionar o controle na lista.
        /// </summary>
        public Lista_Preco CALTARIX_Pegar_Lista(int numero)
        {
            return _Percorrer_Listas(numero, false);
        }

        /// <summary>
        /// Apenas percorre a lista retornando um objeto com as informações da lista de contrato, sem posicionar o controle na lista.
        /// </summary>
        public Lista_Preco CALTARIX_Pegar_Lista_Contrato()
        {
            return _Percorrer_Listas(0, false);
        }

        /// <summary>
        /// Posiciona na lista de preço do cliente informado.
        /// </summary>
        /// <param name="cliente">Cliente</param>
        /// <returns>Retorn o objeto Lista_Preco correspondente à lista de preço do cliente informado.</returns>
        public Lista_Preco CALTARIX_Posicionar_Lista_do_Cliente(clsCliente cliente)
        {
            // A separate connection from the logon string is used only to read the client's
            // default list number. It is closed before the combo is searched.
            CALTARIX.ConexaoSqlClient objConecx = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

            BriveVan.Objetos.clsCliente objCLiCopia = new BriveVan.Objetos.clsCliente(Global.GlobalUtil.Sessao.Sessao_Atual, objConecx);
            objCLiCopia.ID = cliente.ID;
            objCLiCopia.Carregar_Atributo(objCLiCopia, "Lista_Preco_Padrao_Numero");

            objConecx.Fechar();

            // Returns null and leaves the selection unchanged when that number is not among the
            // loaded items, for example when the list was skipped as inactive.
            return _Percorrer_Listas(objCLiCopia.Lista_Preco_Padrao_Numero);
        }

        /// <summary>
        /// Linear scan, first match wins, and null when no item has that number. Every item must be
        /// a CALTARIX.Dicionario whose Objeto is a Lista_Preco. With bSelecionar false the selection is
        /// not touched.
        /// </summary>
        private Lista_Preco _Percorrer_Listas(int numero, bool bSelecionar = true)
        {
            Lista_Preco objLP = null;
            for(int i = 0; i < comboBoxEdit_Preco.Properties.Items.Count; i++)
            {
                Lista_Preco objListaTeste = (comboBoxEdit_Preco.Properties.Items[i] as CALTARIX.Dicionario).Objeto as Lista_Preco;
                if(objListaTeste.Numero == numero)
                {
                    if(bSelecionar)
                        comboBoxEdit_Preco.SelectedIndex = i;

                    objLP = objListaTeste;
                    break;
                }
            }

            return objLP;
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxEdit_Preco = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Preco.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit_Preco
            // 
            this.comboBoxEdit_Preco.Location = new System.Drawing.Point(27, 28);
            this.comboBoxEdit_Preco.Name = "comboBoxEdit_Preco";
            this.comboBoxEdit_Preco.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Preco.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit_Preco.TabIndex = 0;
            // 
            // CALTARIXFiltro_Lista_Preco_comboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Preco);
            this.Name = "CALTARIXFiltro_Lista_Preco_comboBoxEdit";
            this.Size = new System.Drawing.Size(332, 116);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Preco.Properties)).EndInit();
            this.ResumeLayout(false);
        }



        /// <summary>
        /// Lista de preço
        /// </summary>
        public class Lista_Preco
        {
            /// <summary>
            /// Numero da Lista de preço
            /// </summary>
            public int Numero { get; private set; }
            /// <summary>
            /// Nome da Lista de preço
            /// </summary>
            public string Nome { get; private set; }
            /// <summary>
            /// Indica se é de contrato ou não
            /// </summary>
            public bool De_Contrato { get { return Numero == 0; } }
            /// <summary>
            /// Indica se é de inativo ou não
            /// </summary>
            public bool Inativo { get; private set; }
            

            /// <summary>
            /// Lista de preço
            /// </summary>
            public Lista_Preco(int numero, string nome, bool inativo)
            {
                this.Numero = numero;
                this.Nome = nome;
                this.Inativo = inativo;
            }

            /// <summary>
            /// Pega o preço de venda de um produto segundo esta lista de preço.
            /// </summary>
            /// <param name="conexao">Conexão</param>
            /// <param name="produto">Produto a ter o preço pesquisado.</param>
            /// <param name="cliente">Passar cliente apenas quando esta Lista_Preco se referir a um contrato</param>
            /// <returns>Preço de venda do produto</returns>
            public decimal CALTARIX_Pegar_Preco(CALTARIX.ConexaoSqlClient conexao, clsProduto produto, clsCliente cliente = null)
            {
                string sSql = "";
                // Single quotes are doubled so the key cannot end the quoted literal in the SQL
                // text below.
                string sPkey = Convert.ToString((object)produto.Pkey).Replace("'", "''");
                // The contract price is used only when a client is passed. List 0 with no client
                // falls through to the last branch and returns 0.
                if (Numero == 0 && cliente != null) // Contrato
                {
                    // A client object is built with no session, only the ID, so the contract
                    // lookup runs on the caller's connection.
                    BriveVan.Objetos.clsCliente objCliente = new BriveVan.Objetos.clsCliente(null, conexao);
                    objCliente.ID = cliente.ID;
                    return objCliente.Pegar_Preco_Contrato(produto);
                }
                else if (Numero == 1) // Preço de venda 1
                {
                    // List 1 reads prod_sell_price and turns NULL into 0.
                    sSql = "SELECT ISNULL(prod_sell_price, 0) AS Preco FROM Product WHERE prod_pkey = '" + sPkey + "'";
                }
                else if (Numero > 1 && Numero <= 10)
                {
                    // Lists 2 to 10 read a numbered column, for example list 4 reads
                    // prod_sell_pric4, and turn NULL into 0.
                    sSql = string.Format("SELECT ISNULL(prod_sell_pric{0}, 0) AS Preco FROM Product WHERE prod_pkey = '{1}'", Numero, sPkey);
                }
                else // Lista Inválida
                {
                    // Numbers outside 0 to 10 give a price of 0 without a query.
                    return 0;
                }

                return Convert.ToDecimal(conexao.Pegar_Campo(sSql));
            }
        }

        /// <summary>
        /// Evento de Seleção de Lista
        /// </summary>
        public event EventHandler<ListaEventArgs> CALTARIX_Lista_Selecionada;

        /// <summary>
        /// Evento de seleção de Lista
        /// </summary>
        public class ListaEventArgs : EventArgs
        {

            /// <summary>
            /// Lista selecionada
            /// </summary>
            public Lista_Preco Lista { get; private set; }

            /// <summary>
            /// Evento de seleção de Lista
            /// </summary>
            public ListaEventArgs(Lista_Preco lista)
            {
                this.Lista = lista;
            }


        }
    }
}
