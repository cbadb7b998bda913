/*
 * A filter panel for invoice maintenance that gathers its editor values and turns them into a
 * stored-procedure parameter set. The constructor builds the controls, wires the menu and editor
 * events, loads every lookup list over one shared connection, and then resets the editors to their
 * defaults. Read-only properties expose each editor's current value.
 * CALTARIX_Montar_Stored_Procedure reads those properties and adds one parameter per filter, using
 * DBNull when a filter is unset, and reports whether any narrowing filter was filled. The
 * destination combo's search and lookup follow whichever recipient type radioGroup_Destinatario
 * holds, and changing that type empties the combo.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// Filter panel for the maintenance screen of the company's own invoices. It reads its editors,
    /// turns them into stored-procedure parameters, and raises CALTARIX_Atualizar_Grid when the
    /// navigation menu asks for a refresh.
    /// </summary>
    public class uscManutencao_Nota_Propria_Filtro : UserControl
    {
        #region Definições

        /// <summary>
        /// Hosts the whole layout. Its refresh and clear-filters events are wired in the
        /// constructor, and in this class CALTARIX_Atualizar_Grid is raised only when the
        /// container's refresh event fires.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        /// <summary>
        /// Source of the three date properties. Limpar_Filtros overwrites the designer's initial
        /// dates with a window running from thirty days ago to now.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Pricipal;
        /// <summary>
        /// Its keys are not loaded up front: they are added by
        /// CaltarixPersistencia_Combo_Destinatario_CALTARIX_Procurar, which fetches clients or
        /// suppliers depending on radioGroup_Destinatario.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo caltarixPersistencia_Combo_Destinatario;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Item values are "CLIENTE" and "Fornecedor", with different casing. They are compared as
        /// exact strings in CALTARIX_Tipo_Destinatario and in the search handler, so renaming an
        /// item value means updating both comparisons.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Destinatario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Item values are "NOTA" and "CADASTRO". Only "NOTA" is tested, so any other value counts
        /// as the client-registration origin.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Vendedor;
        private _Componentes.uscFiltro_Vendedor_Persistencia_Combo uscFiltro_Vendedor_Persistencia_Combo_Vendedor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Item values "EMISSAO", "SAIDA" and "SAIDA_REAL" are mapped to eTipo_Data by
        /// CALTARIX_Tipo_Data.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Loses its value's surrounding spaces and is zero-filled on focus loss, through the
        /// handler wired in the constructor.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Vale_Origem;
        /// <summary>
        /// Zero-filled on focus loss, just like the voucher field.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Pedido_Origem;
        /// <summary>
        /// Only trimmed when read. Unlike the order and voucher fields, it has no focus-loss
        /// handler.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        /// <summary>
        /// Filled by Carregar_Nota_Fiscal_Situacao. An item whose key is "0" is treated as no
        /// status filter when the parameters are built.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private BriveVan.Consultas.Filtros.uscFiltro_Serie_Interna_ComboBoxEdit uscFiltro_Serie_Interna_ComboBoxEdit_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        /// <summary>
        /// Filled by CALTARIX_Carregar_UF with an extra first entry, so index 0 yields no state
        /// filter.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;

        #endregion

        /// <summary>
        /// When false, both date parameters are sent as DBNull and the period does not count toward
        /// bAlgum_Filtro_Preenchido.
        /// </summary>
        public bool CALTARIX_Data_Preenchida
        {
            get
            {
                return caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida;
            }
        }
        public DateTime CALTARIX_Data_Inicial
        {
            get
            {
                return caltarixPeriodo_Emissao.CALTARIX_Data_Inicial;
            }
        }
        public DateTime CALTARIX_Data_Final
        {
            get
            {
                return caltarixPeriodo_Emissao.CALTARIX_Data_Final;
            }
        }
        public eTipo_Data CALTARIX_Tipo_Data
        {
            get
            {
                if (radioGroup_Data.EditValue.ToString() == "EMISSAO")
                    return eTipo_Data.Emissao;
                else if (radioGroup_Data.EditValue.ToString() == "SAIDA")
                    return eTipo_Data.Saida;
                else if (radioGroup_Data.EditValue.ToString() == "SAIDA_REAL")
                    return eTipo_Data.Saida_Real;
                else
                    return uscManutencao_Nota_Propria_Filtro.eTipo_Data.Saida;
            }
        }
        /// <summary>
        /// Any value other than "CLIENTE" maps to Fornecedor. That is why
        /// CALTARIX_Montar_Stored_Procedure always enters one of its two recipient branches.
        /// </summary>
        public eTipo_Destinatario CALTARIX_Tipo_Destinatario
        {
            get
            {
                if (radioGroup_Destinatario.EditValue.ToString() == "CLIENTE")
                    return eTipo_Destinatario.Cliente;
                else
                    return eTipo_Destinatario.Fornecedor;
            }
        }
        /// <summary>
        /// Returns the combo's selected keys formatted for a SQL IN list. Callers treat a null or
        /// whitespace result as no recipient chosen.
        /// </summary>
        public string CALTARIX_Destinatario_SQL_IN
        {
            get
            {
                return caltarixPersistencia_Combo_Destinatario.CALTARIX_Chaves_SQL_IN_Com_Aspa;
            }
        }

        public eOrigem_Vendedor CALTARIX_Origem_Vendedor
        {
            get
            {
                if (radioGroup_Vendedor.EditValue.ToString() == "NOTA")
                    return eOrigem_Vendedor.Nota_Fiscal;
                else
                    return eOrigem_Vendedor.Cliente;
            }
        }
        /// <summary>
        /// Comes from the persistence combo inside the seller filter control. A null or whitespace
        /// value means no seller filter.
        /// </summary>
        public string CALTARIX_Vendedor_SQL_IN
        {
            get
            {
                return uscFiltro_Vendedor_Persistencia_Combo_Vendedor.CALTARIX_Controle_Persistencia_Combo.CALTARIX_Chaves_SQL_IN_Com_Aspa;
            }
        }

        /// <summary>
        /// A null value means no branch chosen and is sent as DBNull. The branch never sets
        /// bAlgum_Filtro_Preenchido.
        /// </summary>
        public BriveVan.Objetos.clsFilial CALTARIX_Filial
        {
            get
            {
                return uscFiltro_Filial_searchLookUpEdit_Filial.Filial;
            }
        }
        public BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_Selecionada CALTARIX_Tipo_Movimento_Opcao_Selecionada
        {
            get
            {
                return uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Opcao_Selecionada;
            }
        }
        public BriveVan.Objetos.clsTipo_Movimento CALTARIX_Tipo_Movimento
        {
            get
            {
                return uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Tipo_Movimento;
            }
        }
        public BriveVan.Objetos.clsSerie_Fiscal CALTARIX_Serie_Fiscal
        {
            get
            {
                return uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Serie_Fiscal;
            }
        }
        /// <summary>
        /// Returns the key of the selected status item. CALTARIX_Montar_Stored_Procedure compares
        /// it with "0" and reads it twice, once to test and once to send.
        /// </summary>
        public string CALTARIX_Situacao
        {
            get
            {
                return comboBoxEdit_Situacao.CALTARIX_Pegar_Item().Chave;
            }
        }
        /// <summary>
        /// Index 0 is the extra entry that CALTARIX_Carregar_UF adds when its second argument is
        /// true, so it means no state filter and yields an empty string. Any other index returns
        /// the selected item's key.
        /// </summary>
        public string CALTARIX_UF
        {
            get
            {
                if (comboBoxEdit_UF.SelectedIndex > 0)
                    return comboBoxEdit_UF.CALTARIX_Pegar_Item().Chave;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Trimmed so that whitespace-only input reads as empty and is sent as DBNull.
        /// </summary>
        public string CALTARIX_Numero_Nota_Fiscal
        {
            get
            {
                return textEdit_Numero_Nota.Text.Trim();
            }
        }
        /// <summary>
        /// Trimmed. The focus-loss handler has usually already replaced the text with its
        /// zero-filled form.
        /// </summary>
        public string CALTARIX_Pedido_Origem
        {
            get
            {
                return textEdit_Pedido_Origem.Text.Trim();
            }
        }
        /// <summary>
        /// Trimmed, following the same zero-fill rule as the origin order field.
        /// </summary>
        public string CALTARIX_Vale_Origem
        {
            get
            {
                return textEdit_Vale_Origem.Text.Trim();
            }
        }

        /// <summary>
        /// May be null or empty. Both cases are turned into DBNull unless the caller asks for the
        /// group to be sent as-is.
        /// </summary>
        public string CALTARIX_Grupo_Tipo_Movimento
        {
            get
            {
                return caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Grupo;
            }
        }

        /// <summary>
        /// A null value, which Limpar_Filtros sets, means no creator filter.
        /// </summary>
        public BriveVan.Objetos.clsUsuario PV_Origem_Usuario_Criador
        {
            get
            {
                return caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Usuario;
            }
        }

        /// <summary>
        /// Order matters here: InitializeComponent must create the controls before events are
        /// attached to them, and Inicializar_Componentes must load the lists before Limpar_Filtros
        /// selects indices in them.
        /// </summary>
        public uscManutencao_Nota_Propria_Filtro()
        {
            InitializeComponent();

            // Makes the panel fill its parent.
            this.Dock = DockStyle.Fill;

            //Trata os eventos
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate (object s, EventArgs e)
            {
                // Re-raises the container's event with the container's own sender and arguments.
                // The null check skips the call when no handler is attached to this panel.
                if (CALTARIX_Atualizar_Grid != null)
                    CALTARIX_Atualizar_Grid(s, e);
            };
            // The menu's clear action runs the same reset that runs at start-up.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate (object s, EventArgs e) { Limpar_Filtros(); };
            // Supplies the destination combo's keys on demand, both from the search dialog and
            // from a typed code.
            this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Procurar += new EventHandler<CALTARIXPesistencia_Combo_ProcurarEventArgs>(CaltarixPersistencia_Combo_Destinatario_CALTARIX_Procurar);
            // Switching between client and supplier empties the destination combo, so keys of one
            // kind are never sent as the other.
            this.radioGroup_Destinatario.EditValueChanged += new EventHandler(radioGroup_Destinatario_EditValueChanged);
            // Whitespace-only text is left alone, and the property later trims it to empty. Any
            // other text is replaced by CALTARIX_Preencher_Zeros applied to the trimmed text with
            // 10 as its length argument.
            this.textEdit_Pedido_Origem.LostFocus += delegate (object s, EventArgs e)
            {
                if (!textEdit_Pedido_Origem.Text.IsNullOrWhiteSpace())
                    textEdit_Pedido_Origem.Text = CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(textEdit_Pedido_Origem.Text.Trim(), 10);
            };
            // Same rule as the origin-order field, so both fields hold text in the same
            // zero-filled form before they reach the query.
            this.textEdit_Vale_Origem.LostFocus += delegate (object s, EventArgs e)
            {
                if (!textEdit_Vale_Origem.Text.IsNullOrWhiteSpace())
                    textEdit_Vale_Origem.Text = CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(textEdit_Vale_Origem.Text.Trim(), 10);
            };


            // Runs last in the constructor, after every control exists and every handler is
            // attached.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Raised only by forwarding the navigation container's refresh request. Subscribers are
        /// expected to call CALTARIX_Montar_Stored_Procedure and reload their grid.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Fills e.Chaves in one of two ways. For Procurar it opens a search dialog and adds every
        /// record the user returns. For Consultar it loads one record by the code typed in
        /// e.Codigo_Digitado. If nothing is found, or the dialog returns false, no key is added.
        /// </summary>
        void CaltarixPersistencia_Combo_Destinatario_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            // The recipient type is read at the moment of the request, so the same combo searches
            // clients or suppliers depending on the radio group.
            if (radioGroup_Destinatario.EditValue.ToString() == "CLIENTE")
            {
                if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Procurar)
                {
                    var Todos_Clientes = new List<BriveVan.Objetos.clsCliente>();
                    //Busca os clientes
                    if (Util.Formularios.Exibir_Buscar_Cliente(out Todos_Clientes, true))
                    {
                        foreach (var Cliente in Todos_Clientes)
                        {
                            //Trata a persistencia com a chave
                            e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                            {
                                Chave_Primaria = Cliente.ID,
                                Codigo = Cliente.Codigo,
                                Descricao = Cliente.Fantasia
                            });
                        }
                    }
                }
                else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Consultar)
                {
                    // A connection is opened for this single lookup and closed once the lookup is
                    // done.
                    CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    BriveVan.Objetos.clsCliente Cliente = new BriveVan.Objetos.clsCliente(null, Conexao);
                    // The typed code is placed on an empty client object, and
                    // Carregar_Para_Persistencia then looks the client up by that code.
                    Cliente.Codigo = e.Codigo_Digitado;

                    // One key is added only if the load reports success; an unknown code leaves
                    // e.Chaves untouched.
                    if (Cliente.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Codigo))
                    {
                        //Trata a persistencia com a chave
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                        {
                            Chave_Primaria = Cliente.ID,
                            Codigo = Cliente.Codigo,
                            Descricao = Cliente.Fantasia
                        });
                    }

                    Conexao.Fechar();
                }
            }
            else if (radioGroup_Destinatario.EditValue.ToString() == "Fornecedor")
            {
                if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Procurar)
                {
                    var Todos_Fornecedores = new List<BriveVan.Objetos.clsFornecedor>();
                    //Busca os fornecedores
                    if (Util.Formularios.Exibir_Buscar_Fornecedor(out Todos_Fornecedores, true))
                    {
                        foreach (var Fornecedor in Todos_Fornecedores)
                        {
                            //Trata a persistencia com a chave
                            e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                            {
                                Chave_Primaria = Fornecedor.ID,
                                Codigo = Fornecedor.Codigo,
                                Descricao = Fornecedor.Fantasia
                            });
                        }
                    }
                }
                else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Consultar)
                {
                    CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Supplier lookup by typed code on its own connection, mirroring the client
                    // branch.
                    BriveVan.Objetos.clsFornecedor Fornecedor = new BriveVan.Objetos.clsFornecedor(null, Conexao);
                    Fornecedor.Codigo = e.Codigo_Digitado;

                    if (Fornecedor.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Codigo))
                    {
                        //Trata a persistencia com a chave
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                        {
                            Chave_Primaria = Fornecedor.ID,
                            Codigo = Fornecedor.Codigo,
                            Descricao = Fornecedor.Fantasia
                        });
                    }

                    Conexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Clears the combo in three steps: its displayed selection, its editor items, and its key
        /// list. It then refreshes the control so no key of the previous recipient type remains.
        /// </summary>
        void radioGroup_Destinatario_EditValueChanged(object sender, EventArgs e)
        {
            caltarixPersistencia_Combo_Destinatario.Limpar();

            //Limpa os valores do Controle
            caltarixPersistencia_Combo_Destinatario.CALTARIX_Limpar_Controles_ComboBoxEdit(-1);

            //Limpa os valores para consulta
            if (caltarixPersistencia_Combo_Destinatario.CALTARIX_Chaves != null)
                caltarixPersistencia_Combo_Destinatario.CALTARIX_Chaves.Clear();

            //Atualiza a pesquisa
            caltarixPersistencia_Combo_Destinatario.Refresh();
        }
        /// <summary>
        /// All lookup lists share one connection, which is closed after the last load.
        /// Limpar_Filtros runs after that because it selects entries by index in the lists just
        /// loaded.
        /// </summary>
        void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            this.uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(Conexao);
            // Loads movement types for both options of each selector, so no movement type is
            // excluded up front.
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Carregar(Conexao, BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM.Ambos, BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM_ES.Ambos);
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Carregar(Conexao);
            BriveVan._Componentes._Util._ComboBoxEdit.Carregar_Nota_Fiscal_Situacao(this.comboBoxEdit_Situacao);
            // The true argument adds the leading entry that CALTARIX_UF treats as no state filter.
            comboBoxEdit_UF.CALTARIX_Carregar_UF(Conexao, true, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.CALTARIX_Carregar(Conexao);
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(Conexao);

            Conexao.Fechar();

            Limpar_Filtros();
        }
        /// <summary>
        /// Public, so the owning screen can reset the panel as well. Radio groups, branch, and
        /// movement-type group keep their current values.
        /// </summary>
        public void Limpar_Filtros()
        {
            //Periodo de/até
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;

            //Destinatario
            caltarixPersistencia_Combo_Destinatario.Limpar();

            //Vendedor
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Limpar();

            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Opcao_Selecionada = BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_Selecionada.Movimentos_Todos;
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Opcao_Selecionada = BriveVan.Consultas.Filtros.uscFiltro_Serie_Interna_ComboBoxEdit.eOpcao_Selecionada.Serie_Interna_Todos;
            // Selects the third entry loaded by Carregar_Nota_Fiscal_Situacao. This throws if that
            // loader supplies fewer than three items.
            comboBoxEdit_Situacao.SelectedIndex = 2;
            // Index 0 is the extra leading entry, so CALTARIX_UF returns an empty string after a
            // reset.
            comboBoxEdit_UF.SelectedIndex = 0;

            textEdit_Numero_Nota.Text = string.Empty;
            textEdit_Pedido_Origem.Text = string.Empty;
            textEdit_Vale_Origem.Text = string.Empty;

            // Clears the creator filter so @selo_owne_cuse_fkey is sent as DBNull.
            caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Usuario = null;
        }

        /// <summary>
        /// Every path adds each parameter exactly once, either with a value or with DBNull, so the
        /// procedure always receives the full set. bAlgum_Filtro_Preenchido turns true only for the
        /// narrowing filters: period, recipient, seller, invoice number, origin order, origin
        /// voucher, specific movement, state, creator, and group. Branch, date type, movement
        /// option, series, and status never set it. For example, choosing only a branch returns
        /// false.
        /// </summary>
        public CALTARIX.Stored_Procedure CALTARIX_Montar_Stored_Procedure(string sNome_Stored_Procedure, out bool bAlgum_Filtro_Preenchido, bool bGrupo_Tipo_Movimento_Sempre_Enviado = false)
        {
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure(sNome_Stored_Procedure);

            // Starts false and is only ever set to true below, so the first filled filter decides
            // the result.
            bAlgum_Filtro_Preenchido = false;

            //Filial
            if (CALTARIX_Filial != null)
                sp.Adicionar_Parametro("@Filial", System.Data.SqlDbType.Char, CALTARIX_Filial.ID, false);
            else
                sp.Adicionar_Parametro("@Filial", System.Data.SqlDbType.Char, DBNull.Value, false);

            //Periodo
            if (CALTARIX_Data_Preenchida)
            {
                sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, CALTARIX_Data_Inicial, false);
                sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, CALTARIX_Data_Final, false);

                bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value, false);
                sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value, false);
            }
            // The enum is converted to its number: Emissao gives 1, Saida 2, Saida_Real 3.
            sp.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt16(CALTARIX_Tipo_Data), false);

            //Destinatario
            if (CALTARIX_Tipo_Destinatario == uscManutencao_Nota_Propria_Filtro.eTipo_Destinatario.Cliente)
            {
                sp.Adicionar_Parametro("@Dist_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                if (!CALTARIX_Destinatario_SQL_IN.IsNullOrWhiteSpace())
                {
                    //Informa o destinatario
                    sp.Adicionar_Parametro("@Cust_Pkey_IN", System.Data.SqlDbType.VarChar, CALTARIX_Destinatario_SQL_IN, false);

                    bAlgum_Filtro_Preenchido = true;
                }
                else
                    sp.Adicionar_Parametro("@Cust_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            }
            else if (CALTARIX_Tipo_Destinatario == uscManutencao_Nota_Propria_Filtro.eTipo_Destinatario.Fornecedor)
            {
                sp.Adicionar_Parametro("@Cust_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);

                if (!CALTARIX_Destinatario_SQL_IN.IsNullOrWhiteSpace())
                {
                    //Informa o destinatario
                    sp.Adicionar_Parametro("@Dist_Pkey_IN", System.Data.SqlDbType.VarChar, CALTARIX_Destinatario_SQL_IN, false);

                    bAlgum_Filtro_Preenchido = true;
                }
                else
                    sp.Adicionar_Parametro("@Dist_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            }

            //Vendedor
            if (CALTARIX_Origem_Vendedor == eOrigem_Vendedor.Cliente)
            {
                if (!CALTARIX_Vendedor_SQL_IN.IsNullOrWhiteSpace())
                {
                    //Informa o Vendedor
                    sp.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", System.Data.SqlDbType.VarChar, CALTARIX_Vendedor_SQL_IN, false);

                    bAlgum_Filtro_Preenchido = true;
                }
                else
                    sp.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);

                //Sempre é enviado como nulo quando o filtro for por cliente
                sp.Adicionar_Parametro("@Nota_Sell_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            }
            else if (CALTARIX_Origem_Vendedor == eOrigem_Vendedor.Nota_Fiscal)
            {
                if (!CALTARIX_Vendedor_SQL_IN.IsNullOrWhiteSpace())
                {
                    //Informa o Vendedor
                    sp.Adicionar_Parametro("@Nota_Sell_Pkey_IN", System.Data.SqlDbType.VarChar, CALTARIX_Vendedor_SQL_IN, false);

                    bAlgum_Filtro_Preenchido = true;
                }
                else
                    sp.Adicionar_Parametro("@Nota_Sell_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);

                //Sempre é enviado como nulo quando o filtro for por nota fiscal
                sp.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", System.Data.SqlDbType.VarChar, DBNull.Value, false);
            }

            //Numero Nota
            if (!CALTARIX_Numero_Nota_Fiscal.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@Fiou_Docu_Numb", System.Data.SqlDbType.VarChar, CALTARIX_Numero_Nota_Fiscal, false);

                bAlgum_Filtro_Preenchido = true;
            }
            else
                sp.Adicionar_Parametro("@Fiou_Docu_Numb", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            //Pedido de Origem
            if (!CALTARIX_Pedido_Origem.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@Pedido_Origem", System.Data.SqlDbType.VarChar, CALTARIX_Pedido_Origem, false);

                bAlgum_Filtro_Preenchido = true;
            }
            else
                sp.Adicionar_Parametro("@Pedido_Origem", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            //Vale de Origem
            if (!CALTARIX_Vale_Origem.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@Vale_Origem", System.Data.SqlDbType.VarChar, CALTARIX_Vale_Origem, false);

                bAlgum_Filtro_Preenchido = true;
            }
            else
                sp.Adicionar_Parametro("@Vale_Origem", System.Data.SqlDbType.VarChar, DBNull.Value, false);

            //Movimento
            sp.Adicionar_Parametro("@Tipo_Movimento_Selecinado", System.Data.SqlDbType.TinyInt, Convert.ToInt16(CALTARIX_Tipo_Movimento_Opcao_Selecionada), false);
            if (CALTARIX_Tipo_Movimento != null)
            {
                sp.Adicionar_Parametro("@Moty_Pkey", System.Data.SqlDbType.Char, CALTARIX_Tipo_Movimento.Pkey, false);

                bAlgum_Filtro_Preenchido = true;
            }
            else
                sp.Adicionar_Parametro("@Moty_Pkey", System.Data.SqlDbType.Char, DBNull.Value, false);

            //Serie
            if (CALTARIX_Serie_Fiscal != null)
                sp.Adicionar_Parametro("@Fiou_Seri", System.Data.SqlDbType.Char, CALTARIX_Serie_Fiscal.ID, false);
            else
                sp.Adicionar_Parametro("@Fiou_Seri", System.Data.SqlDbType.Char, DBNull.Value, false);

            //Situação
            if (CALTARIX_Situacao != "0")
                sp.Adicionar_Parametro("@Fiou_Stat", System.Data.SqlDbType.Char, CALTARIX_Situacao, false);
            else
                sp.Adicionar_Parametro("@Fiou_Stat", System.Data.SqlDbType.Char, DBNull.Value, false);

            //UF
            if (!CALTARIX_UF.IsNullOrWhiteSpace())
            {
                sp.Adicionar_Parametro("@fiou_deli_stat", System.Data.SqlDbType.Char, CALTARIX_UF, false);

                bAlgum_Filtro_Preenchido = true;
            }
            else
                sp.Adicionar_Parametro("@fiou_deli_stat", System.Data.SqlDbType.Char, DBNull.Value, false);

            // The creator user's ID is sent and counts as a filter when a user is selected.
            if (PV_Origem_Usuario_Criador != null)
            {
                sp.Adicionar_Parametro("@selo_owne_cuse_fkey", SqlDbType.Char, PV_Origem_Usuario_Criador.ID, false);

                bAlgum_Filtro_Preenchido = true;
            }
            else
                sp.Adicionar_Parametro("@selo_owne_cuse_fkey", SqlDbType.Char, DBNull.Value, false);

            // With the flag set, Grupo is passed through unchanged, even when it is empty, and
            // counts as a filter only when it has text. Without the flag, null or whitespace
            // becomes DBNull. For example, with Grupo "" the flag sends "", while the default
            // sends DBNull.
            if (bGrupo_Tipo_Movimento_Sempre_Enviado)
            {
                sp.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, CALTARIX_Grupo_Tipo_Movimento, false);

                if (!CALTARIX_Grupo_Tipo_Movimento.IsNullOrWhiteSpace())
                    bAlgum_Filtro_Preenchido = true;
            }
            else
            {
                if (CALTARIX_Grupo_Tipo_Movimento != null)
                {
                    if (!CALTARIX_Grupo_Tipo_Movimento.IsNullOrWhiteSpace())
                    {
                        sp.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, CALTARIX_Grupo_Tipo_Movimento, false);

                        bAlgum_Filtro_Preenchido = true;
                    }
                    else
                        sp.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, DBNull.Value, false);
                }
                else
                {
                    sp.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, DBNull.Value, false);
                }
            }

            // The procedure is returned unexecuted; running it and reading
            // bAlgum_Filtro_Preenchido are left to the caller.
            return sp;
        }

        public enum eTipo_Data
        {
            Emissao = 1,
            Saida = 2,
            Saida_Real = 3
        };
        /// <summary>
        /// Used only to choose which seller parameter carries the keys; its numbers are never sent.
        /// </summary>
        public enum eOrigem_Vendedor
        {
            Nota_Fiscal = 0,
            Cliente = 1
        };
        /// <summary>
        /// Used only to choose between the client and supplier key parameters; its numbers are
        /// never sent.
        /// </summary>
        public enum eTipo_Destinatario
        {
            Cliente = 0,
            Fornecedor = 1
        };

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, then lets the base
            // class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every editor and layout item and sets their starting values. The radio groups'
        /// EditValue set here keeps the string comparisons in the properties from seeing null
        /// before the user picks anything.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Pricipal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Grupo_Tipo_Movimento_searchLookUpEdit();
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie = new BriveVan.Consultas.Filtros.uscFiltro_Serie_Interna_ComboBoxEdit();
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento = new BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit();
            this.uscFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
            this.textEdit_Vale_Origem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pedido_Origem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero_Nota = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Data = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Vendedor = new DevExpress.XtraEditors.RadioGroup();
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor = new BriveVan._Componentes.uscFiltro_Vendedor_Persistencia_Combo();
            this.radioGroup_Destinatario = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.caltarixPersistencia_Combo_Destinatario = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Pricipal)).BeginInit();
            this.layoutControl_Pricipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vale_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Vendedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Destinatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Pricipal);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(967, 532);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1083, 365);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(984, 361);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1083, 365);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Pricipal
            // 
            this.layoutControl_Pricipal.Controls.Add(this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl_Pricipal.Controls.Add(this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador);
            this.layoutControl_Pricipal.Controls.Add(this.comboBoxEdit_UF);
            this.layoutControl_Pricipal.Controls.Add(this.comboBoxEdit_Situacao);
            this.layoutControl_Pricipal.Controls.Add(this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie);
            this.layoutControl_Pricipal.Controls.Add(this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento);
            this.layoutControl_Pricipal.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Filial);
            this.layoutControl_Pricipal.Controls.Add(this.textEdit_Vale_Origem);
            this.layoutControl_Pricipal.Controls.Add(this.textEdit_Pedido_Origem);
            this.layoutControl_Pricipal.Controls.Add(this.textEdit_Numero_Nota);
            this.layoutControl_Pricipal.Controls.Add(this.radioGroup_Data);
            this.layoutControl_Pricipal.Controls.Add(this.radioGroup_Vendedor);
            this.layoutControl_Pricipal.Controls.Add(this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor);
            this.layoutControl_Pricipal.Controls.Add(this.radioGroup_Destinatario);
            this.layoutControl_Pricipal.Controls.Add(this.caltarixPeriodo_Emissao);
            this.layoutControl_Pricipal.Controls.Add(this.caltarixPersistencia_Combo_Destinatario);
            this.layoutControl_Pricipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Pricipal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Pricipal.Name = "layoutControl_Pricipal";
            this.layoutControl_Pricipal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(394, 316, 650, 400);
            this.layoutControl_Pricipal.Root = this.Root;
            this.layoutControl_Pricipal.Size = new System.Drawing.Size(967, 532);
            this.layoutControl_Pricipal.TabIndex = 5;
            this.layoutControl_Pricipal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Grupo = "";
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(128, 232);
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(266, 20);
            this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit.TabIndex = 46;
            // 
            // caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador
            // 
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Location = new System.Drawing.Point(128, 283);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Name = "caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador";
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Size = new System.Drawing.Size(265, 20);
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.TabIndex = 45;
            this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador.Usuario = null;
            // 
            // comboBoxEdit_UF
            // 
            this.comboBoxEdit_UF.Location = new System.Drawing.Point(485, 129);
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEdit_UF.StyleController = this.layoutControl_Pricipal;
            this.comboBoxEdit_UF.TabIndex = 44;
            // 
            // comboBoxEdit_Situacao
            // 
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(485, 76);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(228, 20);
            this.comboBoxEdit_Situacao.StyleController = this.layoutControl_Pricipal;
            this.comboBoxEdit_Situacao.TabIndex = 43;
            // 
            // uscFiltro_Serie_Interna_ComboBoxEdit_Serie
            // 
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Opcao_Selecionada = BriveVan.Consultas.Filtros.uscFiltro_Serie_Interna_ComboBoxEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Permitir_Opcao_Todos = true;
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.CALTARIX_Serie_Fiscal = null;
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Location = new System.Drawing.Point(485, 100);
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Name = "uscFiltro_Serie_Interna_ComboBoxEdit_Serie";
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.Size = new System.Drawing.Size(228, 20);
            this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie.TabIndex = 42;
            // 
            // uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento
            // 
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Opcao_Selecionada = BriveVan.Consultas.Filtros.uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Permitir_Opcao_Movimentos_Devolucao_Venda = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Permitir_Opcao_Movimentos_Venda = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Permitir_Opcao_Movimentos_Vendas_e_Devolucao_Venda = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.CALTARIX_Tipo_Movimento = null;
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Location = new System.Drawing.Point(485, 52);
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Name = "uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento";
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.Size = new System.Drawing.Size(228, 20);
            this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento.TabIndex = 41;
            // 
            // uscFiltro_Filial_searchLookUpEdit_Filial
            // 
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(448, 2);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = true;
            this.uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(484, 20);
            this.uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 40;
            // 
            // textEdit_Vale_Origem
            // 
            this.textEdit_Vale_Origem.Location = new System.Drawing.Point(596, 153);
            this.textEdit_Vale_Origem.Name = "textEdit_Vale_Origem";
            this.textEdit_Vale_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Vale_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Vale_Origem.Size = new System.Drawing.Size(117, 20);
            this.textEdit_Vale_Origem.StyleController = this.layoutControl_Pricipal;
            this.textEdit_Vale_Origem.TabIndex = 39;
            // 
            // textEdit_Pedido_Origem
            // 
            this.textEdit_Pedido_Origem.Location = new System.Drawing.Point(817, 158);
            this.textEdit_Pedido_Origem.Name = "textEdit_Pedido_Origem";
            this.textEdit_Pedido_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pedido_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Pedido_Origem.Size = new System.Drawing.Size(115, 20);
            this.textEdit_Pedido_Origem.StyleController = this.layoutControl_Pricipal;
            this.textEdit_Pedido_Origem.TabIndex = 38;
            // 
            // textEdit_Numero_Nota
            // 
            this.textEdit_Numero_Nota.Location = new System.Drawing.Point(817, 134);
            this.textEdit_Numero_Nota.Name = "textEdit_Numero_Nota";
            this.textEdit_Numero_Nota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Numero_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Numero_Nota.Size = new System.Drawing.Size(115, 20);
            this.textEdit_Numero_Nota.StyleController = this.layoutControl_Pricipal;
            this.textEdit_Numero_Nota.TabIndex = 37;
            // 
            // radioGroup_Data
            // 
            this.radioGroup_Data.EditValue = "EMISSAO";
            this.radioGroup_Data.Location = new System.Drawing.Point(725, 50);
            this.radioGroup_Data.Name = "radioGroup_Data";
            this.radioGroup_Data.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("EMISSAO", "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SAIDA", "Saída"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SAIDA_REAL", "Saída Real")});
            this.radioGroup_Data.Size = new System.Drawing.Size(204, 26);
            this.radioGroup_Data.StyleController = this.layoutControl_Pricipal;
            this.radioGroup_Data.TabIndex = 32;
            // 
            // radioGroup_Vendedor
            // 
            this.radioGroup_Vendedor.EditValue = "NOTA";
            this.radioGroup_Vendedor.Location = new System.Drawing.Point(5, 102);
            this.radioGroup_Vendedor.Name = "radioGroup_Vendedor";
            this.radioGroup_Vendedor.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Vendedor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NOTA", "Atrelado à Nota Fiscal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CADASTRO", "Atrelado do Cadastro do Cliente")});
            this.radioGroup_Vendedor.Size = new System.Drawing.Size(403, 25);
            this.radioGroup_Vendedor.StyleController = this.layoutControl_Pricipal;
            this.radioGroup_Vendedor.TabIndex = 30;
            // 
            // uscFiltro_Vendedor_Persistencia_Combo_Vendedor
            // 
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.CALTARIX_Permitir_Inativos = false;
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Location = new System.Drawing.Point(5, 131);
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Name = "uscFiltro_Vendedor_Persistencia_Combo_Vendedor";
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.Size = new System.Drawing.Size(403, 43);
            this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor.TabIndex = 29;
            // 
            // radioGroup_Destinatario
            // 
            this.radioGroup_Destinatario.EditValue = "CLIENTE";
            this.radioGroup_Destinatario.Location = new System.Drawing.Point(5, 26);
            this.radioGroup_Destinatario.Name = "radioGroup_Destinatario";
            this.radioGroup_Destinatario.Properties.Columns = 1;
            this.radioGroup_Destinatario.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Destinatario.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CLIENTE", "Cliente"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Fornecedor", "Fornecedor")});
            this.radioGroup_Destinatario.Size = new System.Drawing.Size(91, 45);
            this.radioGroup_Destinatario.StyleController = this.layoutControl_Pricipal;
            this.radioGroup_Destinatario.TabIndex = 5;
            // 
            // caltarixPeriodo_Emissao
            // 
            this.caltarixPeriodo_Emissao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(725, 80);
            this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(204, 43);
            this.caltarixPeriodo_Emissao.TabIndex = 1;
            // 
            // caltarixPersistencia_Combo_Destinatario
            // 
            this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Codigo_MaxLength = 0;
            this.caltarixPersistencia_Combo_Destinatario.CALTARIX_Codigo_Size = 8;
            this.caltarixPersistencia_Combo_Destinatario.Location = new System.Drawing.Point(100, 26);
            this.caltarixPersistencia_Combo_Destinatario.Name = "caltarixPersistencia_Combo_Destinatario";
            this.caltarixPersistencia_Combo_Destinatario.Size = new System.Drawing.Size(308, 43);
            this.caltarixPersistencia_Combo_Destinatario.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.emptySpaceItem1,
            this.layoutControlGroup3,
            this.emptySpaceItem3,
            this.layoutControlGroup4,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.emptySpaceItem6,
            this.layoutControlGroup5,
            this.layoutControlGroup6,
            this.layoutControlItem15});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(967, 532);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(413, 76);
            this.layoutControlGroup1.Text = "Destinatário";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixPersistencia_Combo_Destinatario;
            this.layoutControlItem1.Location = new System.Drawing.Point(95, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(312, 49);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(312, 49);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(312, 49);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioGroup_Destinatario;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(95, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(95, 38);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(95, 49);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 76);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(413, 104);
            this.layoutControlGroup2.Text = "Vendedor 1";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.uscFiltro_Vendedor_Persistencia_Combo_Vendedor;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 48);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(407, 48);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.radioGroup_Vendedor;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(150, 29);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(407, 29);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(934, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(33, 180);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem6,
            this.layoutControlItem17,
            this.layoutControlItem8,
            this.layoutControlItem14,
            this.emptySpaceItem8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(413, 24);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup3.Size = new System.Drawing.Size(307, 156);
            this.layoutControlGroup3.Text = "Filtros Diversos";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Movimento;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem16.Text = "Movimento:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.uscFiltro_Serie_Interna_ComboBoxEdit_Serie;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(297, 29);
            this.layoutControlItem6.Text = "Série:";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.comboBoxEdit_Situacao;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem17.Text = "Situação:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.comboBoxEdit_UF;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 77);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(297, 24);
            this.layoutControlItem8.Text = "UF Destino:";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(60, 20);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 308);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(967, 224);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem7});
            this.layoutControlGroup4.Location = new System.Drawing.Point(720, 24);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(214, 108);
            this.layoutControlGroup4.Text = "Período";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixPeriodo_Emissao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(208, 51);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.radioGroup_Data;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(208, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(208, 30);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(208, 30);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_Numero_Nota;
            this.layoutControlItem12.Location = new System.Drawing.Point(720, 132);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(214, 24);
            this.layoutControlItem12.Text = "Nota Específica:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_Pedido_Origem;
            this.layoutControlItem13.Location = new System.Drawing.Point(720, 156);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(214, 24);
            this.layoutControlItem13.Text = "Pedido de Origem:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.textEdit_Vale_Origem;
            this.layoutControlItem14.Location = new System.Drawing.Point(95, 101);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(202, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(202, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(202, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Vale de Origem:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 180);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(967, 26);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem15.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem15.Control = this.uscFiltro_Filial_searchLookUpEdit_Filial;
            this.layoutControlItem15.CustomizationFormText = "Filial Atual:";
            this.layoutControlItem15.Location = new System.Drawing.Point(413, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(521, 24);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(521, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(521, 24);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Filial:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.emptySpaceItem5});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 257);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(967, 51);
            this.layoutControlGroup5.Text = "Filtros do Pedido de Venda de Origem";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.caltarixFiltro_Usuario_searchLookUpEdit_Usuario_Criador;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(392, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(392, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Usuário Criador:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(111, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(392, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(569, 24);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.emptySpaceItem7});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 206);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(967, 51);
            this.layoutControlGroup6.Text = "Mais Filtros";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.caltarixFiltro_Grupo_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(393, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(393, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(393, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Grupo Tipo Movimento:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(111, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(393, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(568, 24);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 101);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(95, 24);
            // 
            // uscManutencao_Nota_Propria_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Nota_Propria_Filtro";
            this.Size = new System.Drawing.Size(1083, 365);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Pricipal)).EndInit();
            this.layoutControl_Pricipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vale_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Vendedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Destinatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
