/*
 * Holds the filter controls for a list of fiscal notes and turns their current state into a stored
 * procedure call. The constructor wires the events, then Inicializar_Componentes loads every
 * lookup over one database connection and applies the defaults from Limpar_Filtros. The public
 * properties read the controls directly on each access, so nothing is cached and each read
 * reflects what is on screen. A host listens to CALTARIX_Atualizar_Grid, which is raised by the
 * container's refresh request or by Enter in a filled number field. The host then calls
 * CALTARIX_Montar_Stored_Procedure, which maps each property to a parameter and reports whether
 * any narrowing filter was filled.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System.Data;

using CALTARIX.Exceptions;
using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using System.Collections.Generic;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public partial class uscManutencao_Nota_Propria_Filtro : System.Windows.Forms.UserControl
    {

        public enum eTipo_Data
        {
            Emissao = 1,
            Saida = 2,
            Saida_Real = 3
        }

        public enum eTipo_Destinatario
        {
            Cliente = 0,
            Fornecedor = 1
        }

        public enum eOrigem_Vendedor
        {
            Nota_Fiscal = 0,
            Cliente = 1
        }

        public enum eTipo_Movimento_Opcao
        {
            Nao_Selecionado = 0,
            Todos = 1,

            Venda = 2,
            Devolucao_Venda = 3,
            Venda_e_Devolucao = 4,

            Especifico = 5
        }

        /// <summary>
        /// Raised when the list should be reloaded. It is relayed from the container's refresh
        /// request with the container's sender, or raised with this control as sender when Enter is
        /// pressed in a filled number field.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        #region Propriedades

        /// <summary>
        /// Reports whether the period control counts as filled. When false, both date parameters go
        /// out as DBNull and do not count as a filter.
        /// </summary>
        public bool CALTARIX_Data_Preenchida
        {
            get { return this.caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida; }
        }

        public DateTime CALTARIX_Data_Inicial
        {
            get { return this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial; }
        }

        public DateTime CALTARIX_Data_Final
        {
            get { return this.caltarixPeriodo_Emissao.CALTARIX_Data_Final; }
        }

        /// <summary>
        /// Maps the radioGroup_Data keys onto eTipo_Data. The compared strings must match the
        /// RadioGroupItem values in the designer exactly, and any other value falls back to Saida.
        /// Example: choosing "Saída Real" sets EditValue to "SAIDA_REAL", which gives Saida_Real
        /// and is sent as 3.
        /// </summary>
        public eTipo_Data CALTARIX_Tipo_Data
        {
            get
            {
                if (radioGroup_Data.EditValue.ToString() == "EMISSAO")
                {
                    return eTipo_Data.Emissao;
                }
                else if (radioGroup_Data.EditValue.ToString() == "SAIDA")
                {
                    return eTipo_Data.Saida;
                }
                else if (radioGroup_Data.EditValue.ToString() == "SAIDA_REAL")
                {
                    return eTipo_Data.Saida_Real;
                }
                else
                {
                    return eTipo_Data.Saida;
                }
            }
        }

        /// <summary>
        /// Only the exact key "CLIENTE" yields Cliente. Every other EditValue, including the
        /// "Fornecedor" item, yields Fornecedor.
        /// </summary>
        public eTipo_Destinatario CALTARIX_Tipo_Destinatario
        {
            get
            {

                if (radioGroup_Destinatario.EditValue.ToString() == "CLIENTE")
                {
                    return eTipo_Destinatario.Cliente;
                }
                else
                {
                    return eTipo_Destinatario.Fornecedor;
                }
            }
        }

        /// <summary>
        /// Text produced by the destination combo for an SQL IN list. An empty or blank result
        /// means no destination filter.
        /// </summary>
        public string CALTARIX_Destinatario_SQL_IN
        {
            get { return caltarixPersistencia_Combo_Destinatario.CALTARIX_Chaves_SQL_IN_Com_Aspa; }
        }

        /// <summary>
        /// Only the exact key "NOTA" yields Nota_Fiscal. Any other EditValue, such as "CADASTRO",
        /// yields Cliente.
        /// </summary>
        public eOrigem_Vendedor CALTARIX_Origem_Vendedor
        {
            get
            {

                if (radioGroup_Vendedor.EditValue.ToString() == "NOTA")
                {
                    return eOrigem_Vendedor.Nota_Fiscal;
                }
                else
                {
                    return eOrigem_Vendedor.Cliente;
                }
            }
        }

        public string CALTARIX_Vendedor_SQL_IN
        {
            get
            {
                return uscFiltro_Vendedor_Persistencia_Combo_Vendedor.CALTARIX_Controle_Persistencia_Combo.CALTARIX_Chaves_SQL_IN_Com_Aspa;
            }
        }

        public clsFilial CALTARIX_Filial
        {
            get
            {
                return uscFiltro_Filial_searchLookUpEdit_Filial.Filial;
            }
        }

        public eTipo_Movimento_Opcao CALTARIX_Tipo_Movimento_Opcao_Selecionada
        {
            get
            {
                switch (uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Opcao_Selecionada)
                {
                    case Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Venda:
                        return eTipo_Movimento_Opcao.Venda;
                    case Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Devolucao_Venda:
                        return eTipo_Movimento_Opcao.Devolucao_Venda;
                    case Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Venda_e_Devolucao:
                        return eTipo_Movimento_Opcao.Venda_e_Devolucao;
                    case Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado:
                        return eTipo_Movimento_Opcao.Especifico;
                    default:
                        return eTipo_Movimento_Opcao.Todos;
                }
            }
        }

        /// <summary>
        /// Caso CALTARIX_Tipo_Movimento_Opcao_Selecionada = eTipo_Movimento_Opcao.Especifico, retorno o valor preenchido na combo movimento
        /// </summary>
        public clsTipo_Movimento CALTARIX_Tipo_Movimento
        {
            // CALTARIX_Montar_Stored_Procedure sends this as @Moty_Pkey whenever it is not null,
            // whatever option is selected.
            get
            {
                return uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Tipo_Movimento;
            }
        }

        public clsSerie_Fiscal CALTARIX_Serie_Fiscal
        {
            get
            {
                return comboBoxEdit_Serie.CALTARIX_Pegar_Serie_Fiscal();
            }
        }

        public string CALTARIX_Situacao
        {
            get
            {
                return comboBoxEdit_Situacao.CALTARIX_Pegar_Item().Chave;
            }
        }

        /// <summary>
        /// Estado Destino do Movimento
        /// </summary>
        public string CALTARIX_UF
        {
            get
            {
                // Index 0 is the leading item added by CALTARIX_Carregar_UF, and -1 means nothing
                // is selected. Both give an empty string, which becomes DBNull for
                // @fiou_deli_stat.
                if (comboBoxEdit_UF.SelectedIndex > 0)
                {
                    return comboBoxEdit_UF.CALTARIX_Pegar_Item().Chave;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Trimmed text that is not passed through CALTARIX_Preencher_Zeros, unlike the two origin
        /// fields. Blank text means no note number filter.
        /// </summary>
        public string CALTARIX_Numero_Nota_Fiscal
        {
            get
            {
                return textEdit_Numero_Nota.Text.Trim();
            }
        }

        /// <summary>
        /// Trimmed text. Once focus has left the field or Enter has been pressed, it already holds
        /// the CALTARIX_Preencher_Zeros(10) form.
        /// </summary>
        public string CALTARIX_Pedido_Origem
        {
            get
            {
                return textEdit_Pedido_Origem.Text.Trim();
            }
        }

        /// <summary>
        /// Trimmed text, formatted the same way as the origin order on LostFocus, on Enter and in
        /// Filtrar_Vale.
        /// </summary>
        public string CALTARIX_Vale_Origem
        {
            get
            {
                return textEdit_Vale_Origem.Text.Trim();
            }
        }

        /// <summary>
        /// Raw group value from the lookup, not trimmed. CALTARIX_Montar_Stored_Procedure decides
        /// whether an empty value is sent as is or replaced by DBNull.
        /// </summary>
        public string CALTARIX_Grupo_Tipo_Movimento
        {
            get
            {
                return caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Grupo;
            }
        }

        public clsUsuario PV_Origem_Usuario_Criador
        {
            get
            {
                return caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Usuario;
            }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Order matters here. InitializeComponent must create the controls before handlers are
        /// attached. Inicializar_Componentes runs last so that its Limpar_Filtros call sets indices
        /// on combos that already hold their items.
        /// </summary>
        public uscManutencao_Nota_Propria_Filtro()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            // eventos
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // Forwards the container's sender rather than this control, so handlers cannot
                // assume a single sender type for this event.
                if (CALTARIX_Atualizar_Grid != null)
                {
                    CALTARIX_Atualizar_Grid(s, e);
                }
            };

            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                Limpar_Filtros();
            };

            // The handler decides at search time, from radioGroup_Destinatario, whether to look up
            // clients or suppliers.
            this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Procurar += CaltarixPersistencia_Combo_Destinatario_CALTARIX_Procurar;

            // Switching between client and supplier empties the destination combo, so keys of one
            // kind are never sent under the other kind's parameter.
            this.radioGroup_Destinatario.EditValueChanged += radioGroup_Destinatario_EditValueChanged;

            // Formats the origin order number when focus leaves, so typing and then tabbing away
            // gives the same value as pressing Enter. Blank text is left alone.
            this.textEdit_Pedido_Origem.LostFocus += (s, e) =>
            {
                if (!textEdit_Pedido_Origem.Text.IsNullOrWhiteSpace())
                {
                    textEdit_Pedido_Origem.Text = textEdit_Pedido_Origem.Text.Trim().CALTARIX_Preencher_Zeros(10);
                }
            };

            this.textEdit_Vale_Origem.LostFocus += (s, e) =>
            {
                if (!textEdit_Vale_Origem.Text.IsNullOrWhiteSpace())
                {
                    textEdit_Vale_Origem.Text = textEdit_Vale_Origem.Text.Trim().CALTARIX_Preencher_Zeros(10);
                }
            };

            // One handler serves the three number fields. Enter with non-blank text triggers a
            // reload, while Enter on an empty field is not handled and keeps its default
            // behaviour.
            foreach (TextEdit item in new TextEdit[] { textEdit_Numero_Nota, textEdit_Pedido_Origem, textEdit_Vale_Origem })
            {
                item.KeyDown += (s, e) =>
                {
                    TextEdit textEdit = (TextEdit)s;

                    if (e.KeyCode == Keys.Enter && textEdit.Text.Trim() != string.Empty)
                    {
                        // desligar beep
                        e.Handled = true;
                        e.SuppressKeyPress = true;

                        // The note number is searched as typed. Only the two origin fields are
                        // padded, matching their LostFocus handlers.
                        if( textEdit != textEdit_Numero_Nota )
                            textEdit.Text = textEdit.Text.Trim().CALTARIX_Preencher_Zeros(10);

                        if (CALTARIX_Atualizar_Grid != null)
                        {
                            // Raised with this control as sender, unlike the relayed container
                            // event.
                            CALTARIX_Atualizar_Grid(this, EventArgs.Empty);
                        }
                    }
                };
            }

            // Inicializa Componentes
            Inicializar_Componentes();

        }

        /// <summary>
        /// Fills e.Chaves for the destination combo. F3 opens the search form in multi-select and
        /// adds every returned record. Enter loads the single record whose code equals
        /// e.Codigo_Digitado and adds it only if it is found. Each entry stores the ID, the code
        /// and the Fantasia name, and any other request origin adds nothing.
        /// </summary>
        private void CaltarixPersistencia_Combo_Destinatario_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            // These comparisons must match the designer keys exactly: "CLIENTE" in upper case and
            // "Fornecedor" in mixed case.
            if (radioGroup_Destinatario.EditValue.ToString() == "CLIENTE")
            {
                if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
                {
                    List<clsCliente> clientes = new List<clsCliente>();

                    if (Util.Formularios.Exibir_Buscar_Cliente(out clientes, true))
                    {
                        foreach (clsCliente item in clientes)
                        {
                            e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                            {
                                Chave_Primaria = item.ID,
                                Codigo = item.Codigo,
                                Descricao = item.Fantasia,
                            }
                            );
                        }
                    }
                }
                else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
                {
                    // Each Enter lookup opens its own connection and closes it after the load
                    // attempt.
                    ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    clsCliente cliente = new clsCliente(null, conexao);
                    cliente.Codigo = e.Codigo_Digitado;

                    if (cliente.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                    {
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                        {
                            Chave_Primaria = cliente.ID,
                            Codigo = cliente.Codigo,
                            Descricao = cliente.Fantasia,
                        }
                        );
                    }

                    conexao.Fechar();
                }
            }
            else if (radioGroup_Destinatario.EditValue.ToString() == "Fornecedor")
            {
                // The supplier branch mirrors the client one, using the supplier search form and
                // the clsFornecedor class.
                if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
                {
                    List<clsFornecedor> fornecedores = new List<clsFornecedor>();

                    if (Util.Formularios.Exibir_Buscar_Fornecedor(out fornecedores, true))
                    {
                        foreach (clsFornecedor item in fornecedores)
                        {
                            e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                            {
                                Chave_Primaria = item.ID,
                                Codigo = item.Codigo,
                                Descricao = item.Fantasia,
                            }
                            );
                        }
                    }
                }
                else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
                {
                    ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    clsFornecedor fornecedor = new clsFornecedor(null, conexao);
                    fornecedor.Codigo = e.Codigo_Digitado;

                    if (fornecedor.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                    {
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                        {
                            Chave_Primaria = fornecedor.ID,
                            Codigo = fornecedor.Codigo,
                            Descricao = fornecedor.Fantasia,
                        }
                        );
                    }

                    conexao.Fechar();
                }
            }

        }

        /// <summary>
        /// Clears the selected keys, the combo display and any remaining key list, then repaints.
        /// The null check guards against CALTARIX_Chaves being unset.
        /// </summary>
        private void radioGroup_Destinatario_EditValueChanged(object sender, EventArgs e)
        {
            this.caltarixPersistencia_Combo_Destinatario.Limpar();
            this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Limpar_Controles_ComboBoxEdit(-1);
            if(this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Chaves != null)
                this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Chaves.Clear();
            this.caltarixPersistencia_Combo_Destinatario.Refresh();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Loads every lookup through one shared connection, closes it once all loads finish, and
        /// then applies the default filter values.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Filial
            uscFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(conexao);

            // Carregar Combo Tipo de Movimento
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Filtros.Gera_Nota = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Todos;
            // The movement type combo accepts every type, regardless of note generation or
            // movement kind.
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Todos;

            // These flags add the grouped sale, return and combined options that
            // CALTARIX_Tipo_Movimento_Opcao_Selecionada translates.
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda = true;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Devolucao_Venda = true;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda_e_Devolucao = true;

            // The load comes after CALTARIX_Filtros is configured, so the settings above apply to
            // it.
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Carregar(conexao, false);

            // Carregar Combo Serie da Nota Fiscal
            this.comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(conexao, true, "<TODOS>");

            // Carregar Combo Situação da Nota Fiscal
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Nota_Fiscal_Situacao(comboBoxEdit_Situacao);

            // Carregar Combo UF Destino
            this.comboBoxEdit_UF.CALTARIX_Carregar_UF(conexao, true, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020);

            // Usuario Criador
            caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.CALTARIX_Carregar(conexao);

            // Grupo Tipo de Movimento
            caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(conexao);

            // The connection is closed before Limpar_Filtros, whose code uses no database access.
            conexao.Fechar();

            Limpar_Filtros();
        }

        /// <summary>
        /// Restores the defaults: the last 30 days, empty destination, seller, text and user
        /// fields, the cleared movement combo, the first series and UF entries, and the situation
        /// item at index 2. The radio groups, the filial, the movement group and the
        /// CALTARIX_Data_Preenchida flag are not touched here.
        /// </summary>
        public void Limpar_Filtros()
        {
            // Both bounds passed carry the current time of day rather than midnight. Cleared at
            // 14:00, the range starts at 14:00 thirty days earlier.
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;

            caltarixPersistencia_Combo_Destinatario.Limpar();

            uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Limpar();

            uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Limpar();
            // These positions follow the item order produced by the loaders in
            // Inicializar_Componentes. Reordering those loads or their items changes what the
            // defaults select.
            comboBoxEdit_Serie.SelectedIndex = 0;
            comboBoxEdit_Situacao.SelectedIndex = 2;
            comboBoxEdit_UF.SelectedIndex = 0;

            textEdit_Numero_Nota.Text = string.Empty;
            textEdit_Pedido_Origem.Text = string.Empty;
            textEdit_Vale_Origem.Text = string.Empty;

            caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Usuario = null;
        }

        /// <summary>
        /// Prepares the filters to find notes from one origin voucher. It clears everything, turns
        /// off the date range so older notes are not excluded, selects the first situation item and
        /// fills the voucher field with the same padding as manual entry. It does not raise
        /// CALTARIX_Atualizar_Grid, so the caller must trigger the reload.
        /// </summary>
        public void Filtrar_Vale(string sCodigo_Vale)
        {
            this.Limpar_Filtros();

            caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida = false;

            this.comboBoxEdit_Situacao.SelectedIndex = 0;

            // A null code is treated as empty before trimming and padding.
            this.textEdit_Vale_Origem.Text = (sCodigo_Vale ?? string.Empty).Trim().CALTARIX_Preencher_Zeros(10);
        }

        /// <summary>
        /// Builds a call to the named procedure with the same parameter set every time, because
        /// each filter adds either its value or DBNull. bAlgum_Filtro_Preenchido turns true only
        /// for dates, destination, seller, note, order, voucher, movement type, UF, user and group.
        /// Filial, date type, movement option, series and situation never set it. Example: with
        /// only a filial and a series chosen and the date range off, the flag stays false.
        /// </summary>
        public Stored_Procedure CALTARIX_Montar_Stored_Procedure(string sNome_Stored_Procedure, out bool bAlgum_Filtro_Preenchido, bool bGrupo_Tipo_Movimento_Sempre_Enviado = false)
        {
            Stored_Procedure sp = new Stored_Procedure(sNome_Stored_Procedure);
            bAlgum_Filtro_Preenchido = false;

            // Filial
            if (CALTARIX_Filial != null)
            {
                sp.Adicionar_Parametro("@Filial", SqlDbType.Char, CALTARIX_Filial.ID);
            }
            else
            {
                sp.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value);
            }

            // Data Emissao
            if (CALTARIX_Data_Preenchida)
            {
                // Dates go out only when the period counts as filled. Filtrar_Vale switches this
                // off so that voucher searches span all dates.
                sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, CALTARIX_Data_Inicial);
                sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, CALTARIX_Data_Final);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, System.DBNull.Value);
                sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, System.DBNull.Value);
            }

            //Tipo Data
            sp.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt16(CALTARIX_Tipo_Data));

            // Destinatario
            if (CALTARIX_Tipo_Destinatario == eTipo_Destinatario.Cliente)
            {
                // Both key-list parameters are always added, and the one not matching the
                // destination type goes as DBNull.
                sp.Adicionar_Parametro("@Dist_Pkey_IN", SqlDbType.VarChar, DBNull.Value);

                if (!CALTARIX_Destinatario_SQL_IN.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, CALTARIX_Destinatario_SQL_IN);
                    bAlgum_Filtro_Preenchido = true;
                }
                else
                {
                    sp.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, DBNull.Value);
                }
            }
            else if (CALTARIX_Tipo_Destinatario == eTipo_Destinatario.Fornecedor)
            {
                sp.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, DBNull.Value);

                if (!CALTARIX_Destinatario_SQL_IN.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@Dist_Pkey_IN", SqlDbType.VarChar, CALTARIX_Destinatario_SQL_IN);
                    bAlgum_Filtro_Preenchido = true;
                }
                else
                {
                    sp.Adicionar_Parametro("@Dist_Pkey_IN", SqlDbType.VarChar, DBNull.Value);
                }
            }

            // Origem Vendedor
            if (CALTARIX_Origem_Vendedor == eOrigem_Vendedor.Cliente)
            {
                if (!CALTARIX_Vendedor_SQL_IN.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, CALTARIX_Vendedor_SQL_IN);
                    bAlgum_Filtro_Preenchido = true;
                }
                else
                {
                    sp.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value);
                }

                // The seller keys go to exactly one of the two parameters, chosen by
                // radioGroup_Vendedor.
                sp.Adicionar_Parametro("@Nota_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value);
            }
            else if (CALTARIX_Origem_Vendedor == eOrigem_Vendedor.Nota_Fiscal)
            {
                if (!CALTARIX_Vendedor_SQL_IN.IsNullOrWhiteSpace())
                {
                    sp.Adicionar_Parametro("@Nota_Sell_Pkey_IN", SqlDbType.VarChar, CALTARIX_Vendedor_SQL_IN);
                    bAlgum_Filtro_Preenchido = true;
                }
                else
                {
                    sp.Adicionar_Parametro("@Nota_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value);
                }

                sp.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value);
            }

            // Numero Nota
            if (!CALTARIX_Numero_Nota_Fiscal.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@Fiou_Docu_Numb", SqlDbType.VarChar, CALTARIX_Numero_Nota_Fiscal);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@Fiou_Docu_Numb", SqlDbType.VarChar, DBNull.Value);
            }

            // Pedido Origem
            if (!CALTARIX_Pedido_Origem.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@Pedido_Origem", SqlDbType.VarChar, CALTARIX_Pedido_Origem);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@Pedido_Origem", SqlDbType.VarChar, DBNull.Value);
            }

            // Vale Origem
            if (!CALTARIX_Vale_Origem.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@Vale_Origem", SqlDbType.VarChar, CALTARIX_Vale_Origem);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@Vale_Origem", SqlDbType.VarChar, DBNull.Value);
            }

            // Tipo Movimento Selecionado
            sp.Adicionar_Parametro("@Tipo_Movimento_Selecinado", SqlDbType.TinyInt, Convert.ToInt16(CALTARIX_Tipo_Movimento_Opcao_Selecionada));

            // @Moty_Pkey follows the combo's movement type alone, independent of the option sent
            // just above, and counts as a filter when present.
            if (CALTARIX_Tipo_Movimento != null)
            {
                sp.Adicionar_Parametro("@Moty_Pkey", SqlDbType.Char, CALTARIX_Tipo_Movimento.Pkey);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@Moty_Pkey", SqlDbType.Char, DBNull.Value);
            }

            // Serie
            if (CALTARIX_Serie_Fiscal != null)
            {
                sp.Adicionar_Parametro("@Fiou_Seri", SqlDbType.Char, CALTARIX_Serie_Fiscal.ID);
            }
            else
            {
                sp.Adicionar_Parametro("@Fiou_Seri", SqlDbType.Char, DBNull.Value);
            }

            // Situação
            if (CALTARIX_Situacao != "0")
            {
                // Situation is sent unless its key is "0", and it never marks the filter as
                // filled.
                sp.Adicionar_Parametro("@Fiou_Stat", SqlDbType.Char, CALTARIX_Situacao);
            }
            else
            {
                sp.Adicionar_Parametro("@Fiou_Stat", SqlDbType.Char, DBNull.Value);
            }

            // UF_Destino
            if (!CALTARIX_UF.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@fiou_deli_stat", SqlDbType.Char, CALTARIX_UF);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@fiou_deli_stat", SqlDbType.Char, DBNull.Value);
            }

            // Usuario_Criador
            if (PV_Origem_Usuario_Criador != null)
            {
                sp.Adicionar_Parametro("@selo_owne_cuse_fkey", SqlDbType.Char, PV_Origem_Usuario_Criador.ID);
                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@selo_owne_cuse_fkey", SqlDbType.Char, DBNull.Value);
            }

            // Grupo Tipo Movimento
            if (bGrupo_Tipo_Movimento_Sempre_Enviado)
            {
                // With the flag on, the group value is always sent as read, so an empty string
                // reaches the procedure instead of DBNull. Only a non-blank group counts as a
                // filter.
                sp.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, this.CALTARIX_Grupo_Tipo_Movimento);
                if (!this.CALTARIX_Grupo_Tipo_Movimento.IsNullOrWhiteSpace())
                {
                    bAlgum_Filtro_Preenchido = true;
                }
            }
            else if (this.CALTARIX_Grupo_Tipo_Movimento != null && !this.CALTARIX_Grupo_Tipo_Movimento.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, this.CALTARIX_Grupo_Tipo_Movimento);
                bAlgum_Filtro_Preenchido = true;

            }
            else
            {
                sp.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, DBNull.Value);
            }


            return sp;
        }

        #endregion
    }
}
