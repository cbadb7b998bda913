/*
 * Lets the user pick a product import layout and runs the shared importer control with per-row
 * handlers that update products in the database. The layout combo is filled from the database when
 * the control is built; the first real selection checks create and edit permissions, then builds
 * the importer once inside the main panel, and every selection loads its layout into it. The
 * importer's start and end events open and close the connection field that all row handlers read.
 * For each row it validates, the handler chosen by the selected layout key reports its outcome
 * through Sucesso and Mensagem_Erro on the event arguments.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Winforms;
using BriveVan;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador;

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos
{
    public partial class uscManutencao_Produtos_Importacao : XtraUserControl
    {
        #region Variaveis

        /// <summary>
        /// Importer control, null until the first selection passes the permission check; being
        /// non-null is what stops the check and the creation from running again.
        /// </summary>
        private CALTARIXImportador myUscEDI_Esquema;
        /// <summary>
        /// Connection shared by every row handler. It is opened in the importer's start handler,
        /// closed in its end handler, and replaced in Atualizar_Campos after a rollback, so row
        /// handlers depend on the start event having run first.
        /// </summary>
        private ConexaoSqlClient myConexao;

        #endregion Variaveis

        public uscManutencao_Produtos_Importacao()
        {
            InitializeComponent();
            Inicializar_Componentes();

            comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // -1 means no selection, including the reset made below when permissions fail, so
                // nothing is built or loaded.
                if (comboBoxEdit_Layout.SelectedIndex == -1) return;

                CALTARIXImportador.eLayout iLayout_ID;

                if (myUscEDI_Esquema == null)
                {
                    // The restriction list names the create and edit permission keys; when Validar
                    // returns false the selection is cleared and the importer stays null, so the
                    // next selection repeats this check.
                    var vRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
                    vRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADPROD_NOVO");
                    vRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADPROD_EDITAR");
                    if (!vRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodInfo.GetCurrentMethod().Name + "()"))
                    {
                        comboBoxEdit_Layout.SelectedIndex = -1;

                        return;
                    }
                    else
                        vRestricoes = null;

                    // The working indicator brackets only the one-time creation of the importer,
                    // not the layout load.
                    xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                    Inicializar_Componente_Importador();
                    xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
                }

                // The combo item's key is converted to the importer's layout enum, so it must be
                // numeric; the same key later picks the row handler.
                iLayout_ID = (CALTARIXImportador.eLayout)Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave);

                myUscEDI_Esquema.Carregar(iLayout_ID);
            };
        }

        #region Methods

        private void Inicializar_Componentes()
        {
            // A connection local to this method is used only to fill the combo and is closed right
            // after; it is separate from myConexao.
            ConexaoSqlClient vConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(vConexao, "Produtos e Serviços -");

            vConexao.Fechar();

            //Inicializar Componente de Validacao
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Layout);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Builds the importer, docks it to fill the main panel and wires its start, end and
        /// validate events. Called only from the selection handler while myUscEDI_Esquema is null.
        /// </summary>
        private void Inicializar_Componente_Importador()
        {
            myUscEDI_Esquema = new CALTARIXImportador();
            myUscEDI_Esquema.Dock = DockStyle.Fill;

            xtraUserControl_Main.Controls.Add(myUscEDI_Esquema);

            myUscEDI_Esquema.CALTARIX_Iniciar += (s, e) =>
            {
                // Each import run gets a new connection, which every row handler then uses through
                // myConexao.
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            };

            myUscEDI_Esquema.CALTARIX_Terminar += (s, e) =>
            {
                // The null and open-state check makes ending a run without an open connection a
                // no-op.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            };

            myUscEDI_Esquema.CALTARIX_Validar += (s, e) =>
            {
                // The key is read again on each row. For example key 20 goes to the preferred
                // supplier handler, 22 to the fixed price list, -3 to
                // Importar_e_Atualizar_Customizado, and 5 to Atualizar_Campos.
                if (Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave) == 20)
                    Importar_Fornecedor_Preferencial(e);
                else if (Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave) == 22)
                    Importar_Lista_Preco_Fixa(e);
                else if (Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave) < 0)
                    Importar_e_Atualizar_Customizado(Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave), e);
                else
                    Atualizar_Campos(e);
            };
        }

        /// <summary>
        /// Looks up the product by code and the supplier by padded code, then passes both keys and
        /// the session ID to a stored procedure. Columns with other field names are ignored; if a
        /// row has no product or supplier column, the matching key is sent as an empty string.
        /// </summary>
        private void Importar_Fornecedor_Preferencial(EDI_Validar_EventArgs row)
        {
            string vReferencia = string.Empty;

            try
            {
                Util.Trabalho.Iniciar();

                bool bSucess = true;

                string sProduto_Pkey = string.Empty;
                string sFornecedor_Pkey = string.Empty;

                //Validar linha
                foreach (EDI_Dado vDado in row.Linha.Registro)
                {
                    string sMsg = string.Empty;
                    string sValor = string.Empty;

                    vReferencia = vDado.XLXS_Coluna;

                    // Field names are matched case-insensitively by upper-casing both sides.
                    if (vDado.Fieldname.ToUpper() == "prod_bar__code".ToUpper())
                    {
                        clsProduto vProduto = new clsProduto(Util.Sessao.Sessao_Atual, this.myConexao);
                        vProduto.Codigo = vDado.XLXS_Valor[0].Trim();

                        if (vProduto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                        {
                            sProduto_Pkey = vProduto.Pkey;
                        }
                        else
                        {
                            // The position text joins column letter and Numero + 1, so column "A"
                            // with Numero 4 gives "Linha A5".
                            sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Produto '{vDado.XLXS_Valor[0]}' não encontrado.";
                        }
                    }
                    else if (vDado.Fieldname.ToUpper() == "dist_code".ToUpper())
                    {
                        clsFornecedor fornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, this.myConexao);
                        // The supplier code is passed through CALTARIX_Preencher_Zeros with length
                        // 6 before lookup, so the sheet value need not carry the stored code's
                        // full width.
                        fornecedor.Codigo = vDado.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(6);

                        if (fornecedor.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                        {
                            // For suppliers the ID is used as the key, while products use Pkey.
                            sFornecedor_Pkey = fornecedor.ID;
                        }
                        else
                        {
                            sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Fornecedor '{vDado.XLXS_Valor[0]}' não encontrado.";
                        }
                    }

                    if (sMsg != string.Empty)
                    {
                        bSucess = false;

                        row.Sucesso = false;
                        row.Mensagem_Erro = sMsg;

                        // The first failing column ends the loop, so a row carries at most one
                        // error message.
                        break;
                    }
                }

                //Realizar atualização do fornecedor preferencial
                if (bSucess)
                {
                    Stored_Procedure vStored_Procedure = new Stored_Procedure("sp_uscManutencao_Produtos_Importacao_Importar_Fornecedor_Preferencial");

                    vStored_Procedure.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, sProduto_Pkey, false);
                    vStored_Procedure.Adicionar_Parametro("@dist_pkey", SqlDbType.VarChar, sFornecedor_Pkey, false);
                    vStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);

                    myConexao.Executar_Stored_Procedure(vStored_Procedure);

                    //Passar como processado
                    row.Sucesso = true;
                }

                Util.Trabalho.Descansar();
            }
            catch (Exception vExept)
            {
                //Passar como não processado
                row.Sucesso = false;
                // vReferencia holds the column being processed when the exception occurred, so a
                // failure in column C of Numero 4 reads "Linha C5 Coluna C: ...".
                row.Mensagem_Erro = $"Linha {vReferencia}{row.Linha.Numero + 1} Coluna {vReferencia}: {vExept.Message}";
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Builds one UPDATE on Product for the row's product, adding every non-blank column as a
        /// field, and runs it with an event log entry in a transaction. Columns before the product
        /// code column are not added or counted, because vSQLEdit stays null until the product is
        /// found.
        /// </summary>
        private void Atualizar_Campos(EDI_Validar_EventArgs row)
        {
            string vReferencia = string.Empty;
            bool bTransacao_Aberta = false;

            try
            {
                Util.Trabalho.Iniciar();

                bool bSucess = true;

                string sProduto_Codigo = string.Empty,
                        sProduto_Pkey = string.Empty;

                // These fields are parsed and written as numbers; every other non-product field is
                // written as text. The field name is lower-cased before the lookup.
                List<string> vColunasEspeciais = new List<string>()
                {
                    "prod_min__qty", "prod_max__qty", "prod_peso_liquido", "prod_peso_bruto", "prod_lead_time",
                    "prod_cubagem_altura", "prod_cubagem_largura", "prod_cubagem_comprimento", "prod_fal3_fkey",
                    "prod_lnprd_id"
                };

                SQLEdit vSQLEdit = null;

                int vCampos_Atualizados = 0;

                //Validar linha
                foreach (EDI_Dado vDado in row.Linha.Registro)
                {
                    string sMsg = string.Empty;
                    string sValor = string.Empty;

                    vReferencia = vDado.XLXS_Coluna;

                    if (vDado.Fieldname.ToUpper() == "prod_bar__code".ToUpper())
                    {
                        clsProduto vProduto = new clsProduto(Util.Sessao.Sessao_Atual, this.myConexao);
                        vProduto.Codigo = vDado.XLXS_Valor[0].Trim();

                        if (vProduto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                        {
                            sProduto_Codigo = vProduto.Codigo;
                            sProduto_Pkey = vProduto.Pkey;

                            vSQLEdit = new SQLEdit();

                            // Single quotes in the key are doubled before it is embedded in the
                            // WHERE clause.
                            vSQLEdit.Edit("Product", @"WHERE prod_pkey = '" + (vProduto.Pkey ?? string.Empty).Replace("'", "''") + "'");
                        }
                        else
                        {
                            sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Produto '{vDado.XLXS_Valor[0]}' não encontrado.";
                        }
                    }
                    else if (vColunasEspeciais.Contains(vDado.Fieldname.ToLower()))
                    {
                        sValor = vDado.XLXS_Valor[0].Trim();
                        if (!sValor.IsNullOrWhiteSpace())
                        {
                            decimal vValor;

                            // Only digits and the current culture's decimal separator are
                            // accepted, so a leading minus sign or a thousands separator fails the
                            // parse and rejects the row.
                            if (!decimal.TryParse(sValor, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out vValor))
                            {
                                sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Campo '{vDado.Fieldname}' deve ser numérico.";
                            }
                            else
                            {
                                if (vSQLEdit != null)
                                {
                                    vSQLEdit.Fd(vDado.Fieldname, vValor, SQLEdit.eSQLEdit_DataType.DB_Number);
                                    vCampos_Atualizados++;
                                }
                            }
                        }
                    }
                    else
                    {
                        sValor = vDado.XLXS_Valor[0].Trim();
                        if (!sValor.IsNullOrWhiteSpace())
                        {
                            if (vSQLEdit != null)
                            {
                                vSQLEdit.Fd(vDado.Fieldname, sValor);
                                vCampos_Atualizados++;
                            }
                        }
                    }

                    if (sMsg != string.Empty)
                    {
                        bSucess = false;

                        row.Sucesso = false;
                        row.Mensagem_Erro = sMsg;

                        break;
                    }
                }

                //Realizar atualização do produto 
                if (bSucess)
                {
                    // Zero means no column apart from the product code had a value that reached
                    // the update, and the row is rejected rather than sending an empty UPDATE.
                    if (vCampos_Atualizados == 0)
                    {
                        row.Sucesso = false;
                        row.Mensagem_Erro = $"Linha {row.Linha.Numero + 1}: Nenhum campo foi preenchido para atualização. Ao menos um campo precisa estar preenchido para o registro ser válido.";
                    }
                    else
                    {
                        // The update date comes from the server's GETDATE and the changing user
                        // from the session.
                        vSQLEdit.Fd("prod_upda_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.DB_Reserved);
                        vSQLEdit.Fd("prod_cuse_fkey", Util.Sessao.Sessao_Atual.Usuario.ID);
                        vSQLEdit.CreateSQL();

                        // The update and its event log share one transaction so both commit
                        // together; bTransacao_Aberta tells the catch block whether a rollback is
                        // needed.
                        myConexao.Transacao_Begin();
                        bTransacao_Aberta = true;
                        myConexao.Executar_Sql(vSQLEdit.SQL);

                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Produto_Alterado_via_Importador, this.GetType().FullName + "." + MethodInfo.GetCurrentMethod().Name + "()", sProduto_Codigo, sProduto_Pkey, vSQLEdit.SQL);
                        myConexao.Transacao_Commit();
                        bTransacao_Aberta = false;

                        //Passar como processado
                        row.Sucesso = true;
                    }
                }

                Util.Trabalho.Descansar();
            }
            catch (Exception vExept)
            {
                // The uncommitted transaction is rolled back and the connection closed; the next rows use a new one.
                if (bTransacao_Aberta)
                {
                    myConexao.Fechar_e_Rollback();
                    myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                }

                //Passar como não processado
                row.Sucesso = false;
                row.Mensagem_Erro = $"Linha {vReferencia}{row.Linha.Numero + 1} Coluna {vReferencia}: {vExept.Message}";
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Sets a fixed price on one of lists 1 to 10 for the row's product. A price must lie
        /// between 0 and 10,000,000; for example list "11" or price "-5" rejects the row.
        /// </summary>
        private void Importar_Lista_Preco_Fixa(EDI_Validar_EventArgs row)
        {
            string vReferencia = string.Empty;

            try
            {
                Util.Trabalho.Iniciar();

                bool bSucess = true;

                string sProduto_Pkey = string.Empty;

                int iNumeroLista = 0; decimal dPreco = decimal.MinValue;
                string sCampo = string.Empty;

                //Validar linha
                foreach (EDI_Dado vDado in row.Linha.Registro)
                {
                    string sMsg = string.Empty;
                    string sValor = string.Empty;

                    vReferencia = vDado.XLXS_Coluna;

                    if (vDado.Fieldname.ToUpper() == "prod_bar__code".ToUpper())
                    {
                        clsProduto vProduto = new clsProduto(Util.Sessao.Sessao_Atual, this.myConexao);
                        vProduto.Codigo = vDado.XLXS_Valor[0].Trim();

                        if (vProduto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                        {
                            sProduto_Pkey = vProduto.Pkey;
                        }
                        else
                        {
                            sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Produto '{vDado.XLXS_Valor[0]}' não encontrado.";
                        }
                    }
                    else if (vDado.Fieldname.ToUpper() == "numero_lista".ToUpper())
                    {
                        // A value like "0" parses but fails the range check below, giving the same
                        // message as a non-numeric value.
                        if (!int.TryParse(vDado.XLXS_Valor[0].Trim(), out iNumeroLista))
                        {
                            sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Lista de Preço '{vDado.XLXS_Valor[0]}' inválida. Esperado número de 1 a 10.";
                        }
                        else
                        {
                            if (iNumeroLista <= 0 || iNumeroLista > 10)
                                sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Lista de Preço '{vDado.XLXS_Valor[0]}' inválida. Esperado número de 1 a 10.";
                        }
                    }
                    else if (vDado.Fieldname.ToUpper() == "preco".ToUpper())
                    {
                        // Parsed with the current culture and default number style, unlike the
                        // stricter parse in Atualizar_Campos.
                        if (!decimal.TryParse(vDado.XLXS_Valor[0].Trim(), out dPreco))
                        {
                            sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Preço de Venda '{vDado.XLXS_Valor[0]}' inválido.";
                        }
                        else
                        {
                            if (dPreco < 0 || dPreco > 10000000)
                                sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Preço de Venda '{vDado.XLXS_Valor[0]}' inválido.";
                            else if (dPreco == 0)
                            {
                                // Registro[3] is the fourth entry of the row by position, not by
                                // field name; a zero price passes only when that entry's trimmed
                                // value is "1".
                                if (row.Linha.Registro[3].XLXS_Valor[0].Trim() != "1")
                                    sMsg = $"Linha {vDado.XLXS_Coluna}{row.Linha.Numero + 1}: Preço de Venda '{vDado.XLXS_Valor[0]}' inválido.";
                            }
                        }
                    }

                    if (sMsg != string.Empty)
                    {
                        bSucess = false;

                        row.Sucesso = false;
                        row.Mensagem_Erro = sMsg;

                        break;
                    }
                }

                if (bSucess)
                {
                    // The product is loaded again by the key found during validation; if this load
                    // fails no price is written but the row is still marked processed.
                    clsProduto vProduto = new clsProduto(Util.Sessao.Sessao_Atual, this.myConexao);
                    vProduto.Pkey = sProduto_Pkey;
                    if (vProduto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Pkey))
                    {
                        // The caller's method name, a screen description and GlobalUtil.Compilacao
                        // are passed along with the list number and price.
                        vProduto.Atualizar_Preco(iNumeroLista, dPreco, this.GetType().FullName + "." + MethodInfo.GetCurrentMethod().Name + "()", "Tela de Importação de Lista de Preço Fixa - Manutenção de Produtos", GlobalUtil.Compilacao);
                    }


                    //Passar como processado
                    row.Sucesso = true;
                }

                Util.Trabalho.Descansar();
            }
            catch (Exception vExept)
            {
                //Passar como não processado
                row.Sucesso = false;
                row.Mensagem_Erro = $"Linha {vReferencia}{row.Linha.Numero + 1} Coluna {vReferencia}: {vExept.Message}";
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// The layout ID is not used; custom layouts run the same field update as the default path.
        /// </summary>
        private void Importar_e_Atualizar_Customizado(int iEdies_id, EDI_Validar_EventArgs row)
        {
            Atualizar_Campos(row);
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Adds a "Fechar" group to the given ribbon page with one button that closes the form
        /// hosting this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem barButtonItem_Btn = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Cancelar, null, true);
            barButtonItem_Btn.ItemClick += (e, s) => this.ParentForm.Close();
        }

        #endregion
    }
}
