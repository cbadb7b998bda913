/*
 * Edits one shipping romaneio, identified by a GUID key. For each item, the total quantity is
 * split between air and sea, and each of those is spread over up to ten numbered boxes; the form
 * also keeps a list of volumes per shipment type and can turn the romaneio into a billing request.
 * Load wires the event handlers and fills the header, then Shown loads the item grid through a
 * stored procedure filtered by the two header radio groups. An edited cell passes the
 * ShowingEditor whitelist, then the quantity limits in ValidatingEditor, then CellValueChanged,
 * which can write that one column straight to Romaneio_Item and recomputes the weights. Salvar
 * rewrites every row in a single transaction, and the key must be set through Roma_Pkey before the
 * form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;
using DevExpress.XtraEditors.Controls;
using BriveVan.Global;
using BriveVan._Especifico.AZ.PV_Servicos_Vinculados;

namespace BriveVan._Especifico.AZ
{
    public partial class frmRomaneio : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Write-only entry point for the romaneio key. It must hold GUID text before Load runs,
        /// because Carregar_Romaneio reads it there and every stored-procedure call passes it
        /// through Guid.Parse.
        /// </summary>
        public string Roma_Pkey { set { myRoma_Pkey = value; } }

        CALTARIX.Winforms.Util.Funcoes_GridView.AutoHeightHelper GridHelper;
        /// <summary>
        /// Visible index of the "Peso Total" column, captured in Inicializar_Componentes.
        /// radioGroup_Embarque_SelectedIndexChanged inserts the per-mode columns right after this
        /// position; with the designer layout it is 9.
        /// </summary>
        int myVisible_Index_Inicial = 0;

        string myRoma_Pkey = string.Empty;

        /// <summary>
        /// Field names of the ten air box columns. Validation compares them against the focused
        /// column's Caption, and styling and visibility compare them against FieldName, so both
        /// must keep matching the designer columns.
        /// </summary>
        string[] sCampos_Box_A = new string[] { "Box 01 A", "Box 02 A", "Box 03 A", "Box 04 A", "Box 05 A", "Box 06 A", "Box 07 A", "Box 08 A", "Box 09 A", "Box 10 A" };
        /// <summary>
        /// Field names of the ten sea box columns, with the same Caption and FieldName coupling as
        /// the air list.
        /// </summary>
        string[] sCampos_Box_M = new string[] { "Box 01 M", "Box 02 M", "Box 03 M", "Box 04 M", "Box 05 M", "Box 06 M", "Box 07 M", "Box 08 M", "Box 09 M", "Box 10 M" };

        private enum eOrigem
        {
            Nota_Fiscal = 1,
            Ordem_Producao = 2,
        }

        private enum eEmbarque
        {
            Todos = 0,
            Aereo = 1,
            Maritimo = 2,
        }

        /// <summary>
        /// Values match the two items of radioGroup_Volume_Embarque on the Embalagem tab, which
        /// uses its own 0/1 indexing separate from eEmbarque.
        /// </summary>
        private enum eEmbarque_Volume
        {
            Aereo = 0,
            Maritimo = 1,
        }

        public frmRomaneio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are wired here rather than in the designer. Inicializar_Componentes then reads
        /// the initial column position and the header data before any grid data is bound.
        /// </summary>
        private void frmRomaneio_Load(object sender, EventArgs e)
        {
            gridView_Consulta.ShowingEditor += new CancelEventHandler(gridView_Consulta_ShowingEditor);
            gridView_Consulta.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gridView_Consulta_RowCellStyle);
            gridView_Consulta.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView_Consulta_CellValueChanged);
            gridView_Consulta.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(gridView_Consulta_ValidatingEditor);

            barButtonItem_Salvar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Salvar_ItemClick);
            barButtonItem_Solicitacao_Faturamento.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Solicitacao_Faturamento_ItemClick);
            simpleButton_Adicionar.Click += new EventHandler(simpleButton_Adicionar_Click);
            simpleButton_Limpar.Click += new EventHandler(simpleButton_Limpar_Click);
            radioGroup_Volume_Embarque.SelectedIndexChanged += new EventHandler(radioGroup_Volume_Embarque_SelectedIndexChanged);
            radioGroup_Origem.SelectedIndexChanged += new EventHandler(radioGroup_Origem_SelectedIndexChanged);
            radioGroup_Embarque.SelectedIndexChanged += new EventHandler(radioGroup_Embarque_SelectedIndexChanged);
            // The grid load is deferred to Shown, so the form is already on screen while the
            // stored procedure runs.
            Shown += new EventHandler(frmRomaneio_Shown);

            Inicializar_Componentes();
        }

        private void frmRomaneio_Shown(object sender, EventArgs e)
        {
            // Loads items and volumes with whatever the radio groups hold at this point. If
            // neither header radio group has a selection, both filters go out empty and the
            // billing button stays disabled.
            Atualizar_Grid();
        }

        /// <summary>
        /// Asks for confirmation first. Answering No returns without touching the database.
        /// </summary>
        private void barButtonItem_Solicitacao_Faturamento_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração da solicitação de faturamento para o romaneio selecionado?") == DialogResult.No)
                return;

            Gerar_Solicitacao();
        }

        /// <summary>
        /// Atualizar_Grid enables this path only when shipment is Aéreo or Marítimo and origin is
        /// NF or OP, so each else branch below stands for Marítimo or OP. Every row returned by the
        /// procedure becomes a request item that points at the sales-order item in roit_seli_fkey,
        /// with the air or sea quantity chosen by the shipment mode. The request header is then
        /// filled and saved, and the service matrix is adjusted for the AZ customization. The same
        /// connection is used throughout and is closed only at the end.
        /// </summary>
        private void Gerar_Solicitacao()
        {
            // Paired with Util.Trabalho.Descansar before the success message.
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_AZ_frmRomaneio_Gerar_Solicitacao");

            sp.Adicionar_Parametro("@roma_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRoma_Pkey), false);

            // Collects a readable label for the request's Observacoes. For example, Aéreo with
            // Nota Fiscal gives "Aéreo | Origem: Nota Fiscal de Entrada".
            string sEmbarqueDescricao = string.Empty;
            if (radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Aereo)
            {
                sp.Adicionar_Parametro("@tipo_aereo_maritimo", SqlDbType.Char, "A", false);
                sEmbarqueDescricao = "Aéreo";
            }
            else
            {
                sp.Adicionar_Parametro("@tipo_aereo_maritimo", SqlDbType.Char, "M", false);
                sEmbarqueDescricao = "Marítimo";
            }

            if (radioGroup_Origem.SelectedIndex == (int)eOrigem.Nota_Fiscal)
            {
                // Adding a char to a string concatenates, so this sends "NF". The else branch
                // sends "OP" the same way.
                sp.Adicionar_Parametro("@origem_nf_op", SqlDbType.Char, 'N' + "F", false);
                sEmbarqueDescricao = string.Format("{0} | {1}", sEmbarqueDescricao, "Origem: Nota Fiscal de Entrada");
            }
            else
            {
                sp.Adicionar_Parametro("@origem_nf_op", SqlDbType.Char, 'O' + "P", false);
                sEmbarqueDescricao = string.Format("{0} | {1}", sEmbarqueDescricao, "Origem: Ordem de Produção");
            }

            // The procedure must return roit_seli_fkey, roit_qtde_aereo and roit_qtde_maritimo for
            // each row; an empty result set produces a request with no items.
            List<BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao_Item> lItens = new List<BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao_Item>();
            dr.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Select);
            foreach (DataRow dr1 in sp.Retorno_DataSet.Tables[0].Rows)
            {
                BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao_Item item = new BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao_Item(Util.Sessao.Sessao_Atual, dr);
                BriveVan.Objetos.clsPedido_Venda_Item pvItem = new BriveVan.Objetos.clsPedido_Venda_Item(null);
                // The sales-order item is built with only its key set, which is enough to link the
                // request item to it.
                pvItem.Pkey = dr1["roit_seli_fkey"].ToString();
                item.Pedido_Venda_Item = pvItem;
                // The quantity follows the header shipment mode, so one request covers only one
                // transport type.
                if (radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Aereo)
                    item.Quantidade = Convert.ToDecimal(dr1["roit_qtde_aereo"]);
                else
                    item.Quantidade = Convert.ToDecimal(dr1["roit_qtde_maritimo"]);

                lItens.Add(item);
            }

            // Pedido_Venda is left null and Romaneio is set instead, so the request is tied to
            // this romaneio rather than to a single sales order.
            BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao slib = new BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, dr);
            BriveVan.Objetos.clsRomaneio romaneio = new BriveVan.Objetos.clsRomaneio(Util.Sessao.Sessao_Atual);

            romaneio.ID = myRoma_Pkey;
            slib.Romaneio = romaneio;
            slib.Pedido_Venda = null;
            // Both the limit date and the request date come from the database server, not the
            // local clock.
            slib.Data_Limite = dr.Pegar_Data_Servidor();
            slib.Data_Solicitacao = dr.Pegar_Data_Servidor();
            // The text reads, for example, "Gerado automaticamente pelo romaneio 123 - Marítimo |
            // Origem: Ordem de Produção", using the number shown in txtRomaneio.
            slib.Observacoes = string.Format("Gerado automaticamente pelo romaneio {0} - {1}", txtRomaneio.Text, sEmbarqueDescricao);
            slib.Prioridade = 0;
            slib.Itens = lItens;
            slib.Usuario_Solicitante = Util.Logon.Usuario_Logado;
            slib.Observacoes_Nota = string.Empty;
            slib.Observacoes_Internas_Nota = string.Empty;
            slib.Transporte_Especie = string.Empty;
            slib.Transporte_Numeros = string.Empty;
            // The transport fields start empty or zero; the volumes on the Embalagem tab are not
            // copied into this request.
            slib.Transporte_Peso_Bruto = 0;
            slib.Transporte_Peso_Liquido = 0;
            slib.Transporte_Quantidade = 0;

            slib.Salvar();

            // Runs on the connection that is still open, before dr.Fechar, and only when the
            // logged-in company's customization ID is "AZ".
            if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
            {
                Util_Servicos.Ajustar_Matriz_Servicos(slib, dr);
            }

            dr.Fechar();

            Util.Trabalho.Descansar();
            // slib.ID is read after Salvar, so it shows the number assigned when the request was
            // saved.
            Util.Mensagem.Exibir_Aviso(string.Format("Solicitação número {0} gerada com sucesso.", slib.ID));
        }

        private void simpleButton_Limpar_Click(object sender, EventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja limpar a definição atual?") == DialogResult.No)
                return;

            ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmRomaneio_Limpar");

            sp.Adicionar_Parametro("@rovo_roma_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRoma_Pkey), false);
            if (radioGroup_Volume_Embarque.SelectedIndex == (int)eEmbarque_Volume.Aereo)
                sp.Adicionar_Parametro("@rovo_box_tipo", SqlDbType.Char, "A", false);
            else if (radioGroup_Volume_Embarque.SelectedIndex == (int)eEmbarque_Volume.Maritimo)
                sp.Adicionar_Parametro("@rovo_box_tipo", SqlDbType.Char, "M", false);

            dr.Executar_Stored_Procedure(sp);

            // Atualizar_Grid_Volumes returns at once when no type is selected, so in that case the
            // volume list is not refreshed.
            Atualizar_Grid_Volumes();
        }

        /// <summary>
        /// Tests the header radioGroup_Embarque, not the volume radio that raised the event, and
        /// refreshes only when the header is neither Aéreo nor Marítimo. In those two modes
        /// radioGroup_Embarque_SelectedIndexChanged forces this radio's value itself and then
        /// refreshes through Atualizar_Grid, so skipping here avoids loading the volumes twice.
        /// </summary>
        private void radioGroup_Volume_Embarque_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup_Embarque.SelectedIndex != (int)eEmbarque.Aereo &&
                radioGroup_Embarque.SelectedIndex != (int)eEmbarque.Maritimo)
                Atualizar_Grid_Volumes();
        }

        /// <summary>
        /// Inserts one volume with the current Embalagem inputs, then reloads the volume list.
        /// </summary>
        private void simpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_Romaneio_Inserir_Volume");

            sp.Adicionar_Parametro("@rovo_roma_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRoma_Pkey), false);
            if (radioGroup_Volume_Embarque.SelectedIndex == (int)eEmbarque_Volume.Aereo)
                sp.Adicionar_Parametro("@rovo_box_tipo", SqlDbType.Char, "A", false);
            else if (radioGroup_Volume_Embarque.SelectedIndex == (int)eEmbarque_Volume.Maritimo)
                sp.Adicionar_Parametro("@rovo_box_tipo", SqlDbType.Char, "M", false);

            // Converts the zero-based radio index to a box number; the item "03" at index 2 is
            // sent as 3. With no selection, -1 + 1 sends 0.
            sp.Adicionar_Parametro("@rovo_box_numero", SqlDbType.TinyInt, radioGroup_Volume_Box.SelectedIndex + 1, false);
            // The weight is sent as the editor's text, and the numeric conversion is left to the
            // parameter layer.
            sp.Adicionar_Parametro("@rovo_peso_bruto", SqlDbType.Decimal, evranoTextEditNumero_Peso.Text, false);
            // The combo's text editor is disabled, so the size is always one of its four items,
            // starting from "Indefinido".
            sp.Adicionar_Parametro("@rovo_tamanho", SqlDbType.VarChar, comboBoxEdit_Tamanho.Text, false);
            sp.Adicionar_Parametro("@rovo_especie", SqlDbType.VarChar, textEdit_Especie.Text, false);
            dr.Executar_Stored_Procedure(sp);

            Atualizar_Grid_Volumes();
        }

        /// <summary>
        /// Rejects a typed value that would make a quantity exceed the one above it: air plus sea
        /// may not exceed the total, and the sum of the ten boxes of a mode may not exceed that
        /// mode's quantity. The checks compare the focused column's Caption, so captions must stay
        /// equal to the field names. Lowering Qtde Aéreo or Qtde Marítimo below its box sum is not
        /// checked here; RowCellStyle shows it in pink instead.
        /// </summary>
        private void gridView_Consulta_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // A negative handle means no data row is focused (for example, the auto-filter row),
            // so no checks run.
            if (gridView_Consulta.FocusedRowHandle < 0) return;

            // Every editable column except "Observações" must receive a number; the error text
            // comes from the localized message table.
            if (gridView_Consulta.FocusedColumn.Caption != "Observações")
            {
                if (!CALTARIX.Funcoes.Numeros.Eh_Numero(e.Value))
                {
                    e.ErrorText = BriveVan.Idiomas.Mensagens_Telas.frmRomaneio___NumeroInvalido;
                    e.Valid = false;
                    return;
                }
            }

            // These three reads are taken from the stored row, before the edit is committed.
            decimal dQtde = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Qtde"));
            decimal dQtde_Aereo = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Qtde Aéreo"));
            decimal dQtde_Maritimo = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Qtde Marítimo"));

            decimal dQtde_Em_Edicao = 0;

            //Abaixo verifica os campos de setup aereo e maritimo
            if (gridView_Consulta.FocusedColumn.Caption == "Qtde Aéreo" || gridView_Consulta.FocusedColumn.Caption == "Qtde Marítimo")
            {
                // The value being edited replaces its own column in the sum. For example, with
                // total 100 and sea 40, typing 70 into air gives 110 > 100, and the edit is
                // rejected.
                if (gridView_Consulta.FocusedColumn.Caption == "Qtde Aéreo")
                {
                    dQtde_Em_Edicao = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Qtde Marítimo"));
                    dQtde_Em_Edicao += Convert.ToDecimal(e.Value);
                }
                else if (gridView_Consulta.FocusedColumn.Caption == "Qtde Marítimo")
                {
                    dQtde_Em_Edicao = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Qtde Aéreo"));
                    dQtde_Em_Edicao += Convert.ToDecimal(e.Value);
                }


                if (dQtde_Em_Edicao > dQtde)
                {
                    e.ErrorText = BriveVan.Idiomas.Mensagens_Telas.frmRomaneio___SaldoExcedenteTotal;
                    e.Valid = false;
                }
            }
            else
            {
                //Abaixo verifica se é campo de armazenar na BOX de embarque de setup aereo
                bool bVerificar_Box_Aereo = false;
                // First finds whether the focused column is an air box; only then are the ten air
                // box values summed.
                foreach (string sCampo in sCampos_Box_A)
                {
                    if (gridView_Consulta.FocusedColumn.Caption == sCampo)
                    {
                        bVerificar_Box_Aereo = true;
                        break;
                    }
                }

                if (bVerificar_Box_Aereo)
                {
                    // Sums the nine stored air boxes plus the typed value. For example, with Qtde
                    // Aéreo 50 and boxes 01 and 02 holding 20 and 15, typing 20 into box 03 gives
                    // 55 > 50, and the edit is rejected.
                    foreach (string sCampo in sCampos_Box_A)
                    {
                        if (sCampo != gridView_Consulta.FocusedColumn.Caption)
                            dQtde_Em_Edicao += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, sCampo));
                        else
                        {
                            dQtde_Em_Edicao += Convert.ToDecimal(e.Value);
                        }
                    }

                    if (dQtde_Em_Edicao > dQtde_Aereo)
                    {
                        e.ErrorText = BriveVan.Idiomas.Mensagens_Telas.frmRomaneio___SaldoExcedenteAereo;
                        e.Valid = false;
                    }
                }
                else
                {
                    //Abaixo verifica se é campo de armazenar na BOX de embarque de setup maritimo
                    bVerificar_Box_Aereo = false;
                    foreach (string sCampo in sCampos_Box_M)
                    {
                        if (gridView_Consulta.FocusedColumn.Caption == sCampo)
                        {
                            bVerificar_Box_Aereo = true;
                            break;
                        }
                    }

                    if (bVerificar_Box_Aereo)
                    {
                        // Same summation as the air boxes, but limited by Qtde Marítimo.
                        foreach (string sCampo in sCampos_Box_M)
                        {
                            if (sCampo != gridView_Consulta.FocusedColumn.Caption)
                                dQtde_Em_Edicao += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, sCampo));
                            else
                            {
                                dQtde_Em_Edicao += Convert.ToDecimal(e.Value);
                            }
                        }

                        if (dQtde_Em_Edicao > dQtde_Maritimo)
                        {
                            e.ErrorText = BriveVan.Idiomas.Mensagens_Telas.frmRomaneio___SaldoExcedenteMaritimo;
                            e.Valid = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a validated edit. If the "save directly" check box is on, it writes the
        /// changed column alone to Romaneio_Item. After an air or sea quantity change it recomputes
        /// both weights. The weight and quantity reads use the focused row, while the row key for
        /// the update comes from e.RowHandle.
        /// </summary>
        private void gridView_Consulta_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            decimal dPeso_Unit = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Peso Unit"));
            decimal dPeso_Aereo = 0;
            decimal dPeso_Maritimo = 0;

            //Salva o valor na base de dados
            if (checkEdit_Salvar_Direto.Checked)
            {
                // Maps a grid field name to its Romaneio_Item column. Fields not listed, such as
                // "Observações", leave this empty and are persisted only by Salvar.
                string sCampo_Banco = string.Empty;

                //Campos do embarque aereo e maritimo
                if (e.Column.FieldName == "Qtde Aéreo") sCampo_Banco = "roit_qtde_aereo";
                if (e.Column.FieldName == "Qtde Marítimo") sCampo_Banco = "roit_qtde_maritimo";

                //Campos do volume aereo
                if (e.Column.FieldName == "Box 01 A") sCampo_Banco = "roit_qtde_box_01";
                if (e.Column.FieldName == "Box 02 A") sCampo_Banco = "roit_qtde_box_02";
                if (e.Column.FieldName == "Box 03 A") sCampo_Banco = "roit_qtde_box_03";
                if (e.Column.FieldName == "Box 04 A") sCampo_Banco = "roit_qtde_box_04";
                if (e.Column.FieldName == "Box 05 A") sCampo_Banco = "roit_qtde_box_05";
                if (e.Column.FieldName == "Box 06 A") sCampo_Banco = "roit_qtde_box_06";
                if (e.Column.FieldName == "Box 07 A") sCampo_Banco = "roit_qtde_box_07";
                if (e.Column.FieldName == "Box 08 A") sCampo_Banco = "roit_qtde_box_08";
                if (e.Column.FieldName == "Box 09 A") sCampo_Banco = "roit_qtde_box_09";
                if (e.Column.FieldName == "Box 10 A") sCampo_Banco = "roit_qtde_box_10";

                //Campos do volume maritimo
                if (e.Column.FieldName == "Box 01 M") sCampo_Banco = "roit_qtde_box_01_mar";
                if (e.Column.FieldName == "Box 02 M") sCampo_Banco = "roit_qtde_box_02_mar";
                if (e.Column.FieldName == "Box 03 M") sCampo_Banco = "roit_qtde_box_03_mar";
                if (e.Column.FieldName == "Box 04 M") sCampo_Banco = "roit_qtde_box_04_mar";
                if (e.Column.FieldName == "Box 05 M") sCampo_Banco = "roit_qtde_box_05_mar";
                if (e.Column.FieldName == "Box 06 M") sCampo_Banco = "roit_qtde_box_06_mar";
                if (e.Column.FieldName == "Box 07 M") sCampo_Banco = "roit_qtde_box_07_mar";
                if (e.Column.FieldName == "Box 08 M") sCampo_Banco = "roit_qtde_box_08_mar";
                if (e.Column.FieldName == "Box 09 M") sCampo_Banco = "roit_qtde_box_09_mar";
                if (e.Column.FieldName == "Box 10 M") sCampo_Banco = "roit_qtde_box_10_mar";

                // The SetRowCellValue calls further down may re-enter this handler for the Peso
                // columns. They map to no database field and match neither quantity caption, so
                // the re-entry changes nothing.
                if (!string.IsNullOrWhiteSpace(sCampo_Banco))
                {
                    ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    SQLEdit s = new SQLEdit();

                    // Builds an UPDATE for the single row identified by roit_pkey; quotes in the
                    // key are doubled before it is placed in the WHERE text.
                    s.Edit("Romaneio_Item", string.Format("WHERE roit_pkey = '{0}'", gridView_Consulta.GetRowCellValue(e.RowHandle, "roit_pkey").ToString().Replace("'", "''")), SQLEdit.eType.Alterar);
                    s.Fd(sCampo_Banco, Convert.ToDecimal(e.Value), CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                    s.CreateSQL();
                    // Each direct save opens and closes its own connection and runs outside any
                    // transaction.
                    dr.Executar_Sql(s.SQL);
                    dr.Fechar();
                    dr = null;
                }
            }

            // Both weights are recomputed from the current quantities whichever of the two
            // changed. For example, with Peso Unit 2.5, air 10 and sea 4, Peso Aéreo becomes 25
            // and Peso Marítimo becomes 10.
            if (e.Column.Caption == "Qtde Aéreo" || e.Column.Caption == "Qtde Marítimo")
            {
                //Acha o peso aereo com base no peso unitario e qtde aerea.
                dPeso_Aereo = dPeso_Unit * Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Qtde Aéreo"));
                //Acha o peso maritimo com base no peso unitario e qtde maritima.

                dPeso_Maritimo = dPeso_Unit * Convert.ToDecimal(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "Qtde Marítimo"));

                gridView_Consulta.SetRowCellValue(gridView_Consulta.FocusedRowHandle, "Peso Aéreo", dPeso_Aereo);
                gridView_Consulta.SetRowCellValue(gridView_Consulta.FocusedRowHandle, "Peso Marítimo", dPeso_Maritimo);
            }
        }

        /// <summary>
        /// Colors cells as an allocation check. Editable quantity and box columns are drawn in bold
        /// royal blue. Qtde turns pink while air plus sea is below it. Each mode's quantity turns
        /// pink when it exceeds its box sum or is zero; otherwise the cell is aquamarine.
        /// </summary>
        private void gridView_Consulta_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            decimal dQtde_Saldo_Box = 0;
            decimal dQtde_Pedida = 0;
            decimal dSaldo_Aereo = 0;
            decimal dSaldo_Maritimo = 0;

            // Group and filter rows have negative handles and keep the default look.
            if (e.RowHandle < 0) return;

            if (e.Column.FieldName == "Qtde Aéreo" || e.Column.FieldName == "Qtde Marítimo")
            {
                e.Appearance.ForeColor = Color.RoyalBlue;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }

            if (e.Column.FieldName == "Qtde")
            {
                dQtde_Pedida = Convert.ToDecimal(e.CellValue);
                //Qtde aerea informada em memoria
                dSaldo_Aereo = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Qtde Aéreo"));
                dSaldo_Maritimo = Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Qtde Marítimo"));

                // For example, total 100 with air 60 and sea 30 gives 100 > 90, so the cell is
                // pink until the remaining 10 are assigned.
                if (dQtde_Pedida > dSaldo_Aereo + dSaldo_Maritimo)
                    e.Appearance.BackColor = Color.Pink;
                else
                    e.Appearance.BackColor = Color.Aquamarine;
            }

            if (e.Column.FieldName == "Qtde Aéreo")
            {
                //Saldo do setup aereo gravado na base
                dQtde_Pedida = Convert.ToDecimal(e.CellValue);
                //Qtde aerea informada em memoria
                dQtde_Saldo_Box = 0;
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 01 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 02 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 03 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 04 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 05 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 06 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 07 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 08 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 09 A"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 10 A"));

                // For example, Qtde Aéreo 50 with boxes summing to 45 is pink, and so is Qtde
                // Aéreo 0 even with no boxes; Qtde Aéreo 45 with boxes summing to 45 is
                // aquamarine.
                if (dQtde_Pedida > dQtde_Saldo_Box || dQtde_Pedida == 0) //Se o valor alocado em memoria for maior que o valor do saldo, pinta para facilitar a identificação
                    e.Appearance.BackColor = Color.Pink;
                else
                    e.Appearance.BackColor = Color.Aquamarine;
            }

            if (e.Column.FieldName == "Qtde Marítimo")
            {
                //Saldo do setup maritimo gravado na base
                dQtde_Pedida = Convert.ToDecimal(e.CellValue);
                //Qtde maritima informada em memoria
                dQtde_Saldo_Box = 0;
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 01 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 02 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 03 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 04 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 05 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 06 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 07 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 08 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 09 M"));
                dQtde_Saldo_Box += Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Box 10 M"));

                if (dQtde_Pedida > dQtde_Saldo_Box || dQtde_Pedida == 0) //Se o valor alocado em memoria for maior que o valor do saldo, pinta para facilitar a identificação
                    e.Appearance.BackColor = Color.Pink;
                else
                    e.Appearance.BackColor = Color.Aquamarine;
            }

            // The comparison ignores case, so any FieldName that differs only in case from a box
            // name also gets the bold blue style.
            foreach (string sCampo in sCampos_Box_A)
            {
                if (sCampo.ToUpper() == e.Column.FieldName.ToUpper())
                {
                    e.Appearance.ForeColor = Color.RoyalBlue;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }

            foreach (string sCampo in sCampos_Box_M)
            {
                if (sCampo.ToUpper() == e.Column.FieldName.ToUpper())
                {
                    e.Appearance.ForeColor = Color.RoyalBlue;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
        }

        private void barButtonItem_Salvar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Salvar();
        }

        /// <summary>
        /// Fills the header number and memo from the Romaneio table. When no row matches the key,
        /// both fields keep their current text.
        /// </summary>
        private void Carregar_Romaneio()
        {
            ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
            string sSQL;
            DataSet dsTemp = new DataSet();

            // Quotes in the key are doubled before it is placed in the SQL text.
            sSQL = string.Format("SELECT roma_docu_numb, roma_memo FROM Romaneio WHERE roma_pkey = '{0}'", myRoma_Pkey.Replace("'", "''"));
            dsTemp = dr.Carregar_DataSet(sSQL);

            if (dsTemp.Tables[0].Rows.Count > 0)
            {
                txtRomaneio.Text = dsTemp.Tables[0].Rows[0]["roma_docu_numb"].ToString();
                txtObservacoes.Text = dsTemp.Tables[0].Rows[0]["roma_memo"].ToString();
            }

            dr.Fechar();
            dsTemp.Dispose();
        }

        //Atualiza o grid de box (volume)
        private void Atualizar_Grid_Volumes()
        {
            // -1 means no box type is chosen; the method then leaves the volume grid untouched.
            if (radioGroup_Volume_Embarque.SelectedIndex == -1) return;

            ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_Romaneio_Atualizar_Grid_Volume");

            sp.Adicionar_Parametro("@rovo_roma_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRoma_Pkey), false);
            if (radioGroup_Volume_Embarque.SelectedIndex == (int)eEmbarque_Volume.Aereo)
                sp.Adicionar_Parametro("@rovo_box_tipo", SqlDbType.Char, "A", false);
            else if (radioGroup_Volume_Embarque.SelectedIndex == (int)eEmbarque_Volume.Maritimo)
                sp.Adicionar_Parametro("@rovo_box_tipo", SqlDbType.Char, "M", false);


            dr.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Select);
            // Replaces the grid's data source on every call, so the volume list always reflects
            // the latest insert or clear.
            gridControl_Volumes.DataSource = sp.Retorno_DataSet.Tables[0];
            dr.Fechar();
            sp = null;
        }

        /// <summary>
        /// Only the air and sea quantities, the twenty box columns and "Observações" may open an
        /// editor; the match on FieldName ignores case. Totals, weights and prices are read-only,
        /// and the weights are maintained by CellValueChanged.
        /// </summary>
        private void gridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            string[] aQtde = new string[] {"Qtde Aéreo", "Qtde Marítimo", "Box 01 A", "Box 02 A", "Box 03 A", "Box 04 A",
                                           "Box 05 A", "Box 06 A", "Box 07 A", "Box 08 A", "Box 09 A", "Box 10 A",
                                           "Box 01 M", "Box 02 M", "Box 03 M", "Box 04 M",
                                           "Box 05 M", "Box 06 M", "Box 07 M", "Box 08 M", "Box 09 M", "Box 10 M",
                                           "Observações"};


            bool bEditavel = false;
            foreach (string sCampo in aQtde)
            {
                if (sCampo.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    bEditavel = true;
                }
            }

            if (!bEditavel)
                e.Cancel = true;
        }

        /// <summary>
        /// Wired in Inicializar_Componentes to the close button created on the first ribbon page.
        /// </summary>
        private void Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads the item grid for the current filters, then the volume grid, and enables the
        /// billing button only for one transport mode combined with one origin. A blank key returns
        /// before any query runs.
        /// </summary>
        private void Atualizar_Grid()
        {
            if (myRoma_Pkey.Trim() == string.Empty)
                return;

            ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
            dr.CommandTimeout = 30;
            Stored_Procedure sp = new Stored_Procedure("sp_EVRANO_frmRomaneio_Atualizar_Grid");

            Util.Trabalho.Iniciar("Carregando, aguarde...", true);

            sp.Adicionar_Parametro("@roma_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRoma_Pkey), false);
            if (radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Aereo)
                sp.Adicionar_Parametro("@tipo_aereo_maritimo", SqlDbType.Char, "A", false);
            else if (radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Maritimo)
                sp.Adicionar_Parametro("@tipo_aereo_maritimo", SqlDbType.Char, "M", false);
            else
                sp.Adicionar_Parametro("@tipo_aereo_maritimo", SqlDbType.Char, string.Empty, false);

            if (radioGroup_Origem.SelectedIndex == (int)eOrigem.Nota_Fiscal)
                sp.Adicionar_Parametro("@origem_nf_op", SqlDbType.Char, 'N' + "F", false);
            else if (radioGroup_Origem.SelectedIndex == (int)eOrigem.Ordem_Producao)
                sp.Adicionar_Parametro("@origem_nf_op", SqlDbType.Char, 'O' + "P", false);
            else
                sp.Adicionar_Parametro("@origem_nf_op", SqlDbType.Char, string.Empty, false);

            dr.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Select);
            // The connection is closed before the grid is bound; the result set already held by sp
            // is used for binding.
            dr.Fechar();
            dr = null;

            // Binds the first result table. Salvar later reads it back through
            // gridView_Consulta.DataSource as a DataView, so this binding shape must stay a table.
            gridControl_Consulta.DataSource = sp.Retorno_DataSet.Tables[0];
            sp = null;

            Atualizar_Grid_Volumes();

            // Generating a billing request needs one concrete mode and one concrete origin,
            // matching the assumptions made in Gerar_Solicitacao.
            if ((radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Aereo || radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Maritimo) &&
                (radioGroup_Origem.SelectedIndex == (int)eOrigem.Nota_Fiscal || radioGroup_Origem.SelectedIndex == (int)eOrigem.Ordem_Producao))
            {
                barButtonItem_Solicitacao_Faturamento.Enabled = true;
            }
            else
            {
                barButtonItem_Solicitacao_Faturamento.Enabled = false;
            }

            Util.Trabalho.Descansar();
        }

        private void radioGroup_Origem_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Atualizar_Grid();
        }

        private void radioGroup_Embarque_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Limpa a exibicao das colunas
            int iVisible_Index = myVisible_Index_Inicial;
            for (int i = 0; i <= 9; i++)
            {
                gridView_Consulta.Columns[sCampos_Box_A[i]].Visible = false;
                gridView_Consulta.Columns[sCampos_Box_M[i]].Visible = false;
            }

            gridView_Consulta.Columns["Peso Marítimo"].Visible = false;
            gridView_Consulta.Columns["Qtde Marítimo"].Visible = false;
            gridView_Consulta.Columns["Peso Aéreo"].Visible = false;
            gridView_Consulta.Columns["Qtde Aéreo"].Visible = false;
            // Re-enabled before the branches; the Aéreo and Marítimo branches lock it again on the
            // matching volume type.
            radioGroup_Volume_Embarque.Enabled = true;
            if (radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Aereo) //Aereo
            {
                gridView_Consulta.Columns["Qtde Aéreo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Qtde Aéreo"].Visible = true;

                gridView_Consulta.Columns["Peso Aéreo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Peso Aéreo"].Visible = true;

                for (int i = 0; i < 5; i++)
                {
                    gridView_Consulta.Columns[sCampos_Box_A[i]].VisibleIndex = ++iVisible_Index;
                    gridView_Consulta.Columns[sCampos_Box_A[i]].Visible = true;
                }

                // Re-anchors the five box columns just after the current index of Peso Aéreo, in
                // case making columns visible shifted the indices assigned above.
                for (int i = 0; i < 5; i++)
                {
                    gridView_Consulta.Columns[sCampos_Box_A[i]].VisibleIndex = gridView_Consulta.Columns["Peso Aéreo"].VisibleIndex + (i + 1);
                }

                // Keeps the Embalagem tab on the same transport type as the header filter. This
                // raises the volume radio's handler, which skips the refresh in this mode.
                radioGroup_Volume_Embarque.SelectedIndex = (int)eEmbarque_Volume.Aereo;
                radioGroup_Volume_Embarque.Enabled = false;

            }
            else if (radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Maritimo) //Maritimo
            {
                gridView_Consulta.Columns["Qtde Marítimo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Qtde Marítimo"].Visible = true;

                gridView_Consulta.Columns["Peso Marítimo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Peso Marítimo"].Visible = true;

                for (int i = 0; i < 5; i++)
                {
                    gridView_Consulta.Columns[sCampos_Box_M[i]].Visible = true;
                }

                // The sea box columns are placed directly after Peso Marítimo, mirroring the air
                // branch.
                for (int i = 0; i < 5; i++)
                {
                    gridView_Consulta.Columns[sCampos_Box_M[i]].VisibleIndex = gridView_Consulta.Columns["Peso Marítimo"].VisibleIndex + (i + 1);
                }

                radioGroup_Volume_Embarque.SelectedIndex = (int)eEmbarque_Volume.Maritimo;
                radioGroup_Volume_Embarque.Enabled = false;
            }
            else if (radioGroup_Embarque.SelectedIndex == (int)eEmbarque.Todos) //Todos
            {
                gridView_Consulta.Columns["Qtde Aéreo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Qtde Aéreo"].Visible = true;

                gridView_Consulta.Columns["Qtde Marítimo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Qtde Marítimo"].Visible = true;

                gridView_Consulta.Columns["Peso Aéreo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Peso Aéreo"].Visible = true;

                gridView_Consulta.Columns["Peso Marítimo"].VisibleIndex = ++iVisible_Index;
                gridView_Consulta.Columns["Peso Marítimo"].Visible = true;
            }

            // Reloading also refreshes the volumes and re-evaluates whether the billing button is
            // enabled.
            Atualizar_Grid();
        }

        /// <summary>
        /// Writes the header memo and every grid row's air and sea quantities, twenty box
        /// quantities and memo in one transaction, whether or not the direct-save check box is on.
        /// Each row becomes its own UPDATE keyed by roit_pkey.
        /// </summary>
        private void Salvar()
        {
            Util.Trabalho.Iniciar("Salvando Romaneio...", true);

            ConexaoSqlClient dr = new ConexaoSqlClient(Util.Logon.String_Conexao);
            dr.CommandTimeout = 30;
            DataSet dsTemp = new DataSet();

            SQLEdit s = new SQLEdit();
            s.Edit("Romaneio", string.Format("WHERE roma_pkey = '{0}'", myRoma_Pkey.Replace("'", "''")), SQLEdit.eType.Alterar);
            s.Fd("roma_memo", txtObservacoes.Text.Trim(), SQLEdit.eSQLEdit_DataType.Texto);
            s.CreateSQL();

            // The header update and all item updates are committed together at Transacao_Commit.
            dr.Transacao_Begin();
            dr.Executar_Sql(s.SQL);

            DataView dv = (DataView)gridView_Consulta.DataSource;
            for (int i = 0; i <= dv.Count - 1; i++)
            {
                // Each cell goes through Ajustar_Valor with a default of 0 before conversion, so
                // blank quantities are written as 0.
                decimal dQtde_A = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Qtde Aéreo"], 0));
                decimal dQtde_M = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Qtde Marítimo"], 0));

                decimal dQtde_Box_01 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 01 A"], 0));
                decimal dQtde_Box_02 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 02 A"], 0));
                decimal dQtde_Box_03 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 03 A"], 0));
                decimal dQtde_Box_04 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 04 A"], 0));
                decimal dQtde_Box_05 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 05 A"], 0));
                decimal dQtde_Box_06 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 06 A"], 0));
                decimal dQtde_Box_07 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 07 A"], 0));
                decimal dQtde_Box_08 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 08 A"], 0));
                decimal dQtde_Box_09 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 09 A"], 0));
                decimal dQtde_Box_10 = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 10 A"], 0));

                decimal dQtde_Box_01_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 01 M"], 0));
                decimal dQtde_Box_02_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 02 M"], 0));
                decimal dQtde_Box_03_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 03 M"], 0));
                decimal dQtde_Box_04_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 04 M"], 0));
                decimal dQtde_Box_05_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 05 M"], 0));
                decimal dQtde_Box_06_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 06 M"], 0));
                decimal dQtde_Box_07_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 07 M"], 0));
                decimal dQtde_Box_08_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 08 M"], 0));
                decimal dQtde_Box_09_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 09 M"], 0));
                decimal dQtde_Box_10_mar = Convert.ToDecimal(CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Box 10 M"], 0));

                string sObservacoes = CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["Observações"]).ToString();
                string sRoit_Pkey = CALTARIX.Funcoes.BancoDados.Ajustar_Valor(dv[i]["roit_pkey"]).ToString();

                // A new SQLEdit per row, so field lists from the previous row are not carried
                // over.
                s = new SQLEdit();
                s.Edit("Romaneio_Item", string.Format("WHERE roit_pkey = '{0}'", sRoit_Pkey.Replace("'", "''")), SQLEdit.eType.Alterar);

                s.Fd("roit_qtde_aereo", dQtde_A, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_maritimo", dQtde_M, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);

                s.Fd("roit_qtde_box_01", dQtde_Box_01, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_02", dQtde_Box_02, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_03", dQtde_Box_03, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_04", dQtde_Box_04, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_05", dQtde_Box_05, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_06", dQtde_Box_06, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_07", dQtde_Box_07, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_08", dQtde_Box_08, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_09", dQtde_Box_09, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_10", dQtde_Box_10, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);

                s.Fd("roit_qtde_box_01_mar", dQtde_Box_01_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_02_mar", dQtde_Box_02_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_03_mar", dQtde_Box_03_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_04_mar", dQtde_Box_04_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_05_mar", dQtde_Box_05_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_06_mar", dQtde_Box_06_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_07_mar", dQtde_Box_07_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_08_mar", dQtde_Box_08_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_09_mar", dQtde_Box_09_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);
                s.Fd("roit_qtde_box_10_mar", dQtde_Box_10_mar, CALTARIX.SQLEdit.eSQLEdit_DataType.Decimal);

                s.Fd("roit_memo", sObservacoes, SQLEdit.eSQLEdit_DataType.Texto);
                s.CreateSQL();
                dr.Executar_Sql(s.SQL);
            }

            dr.Transacao_Commit();
            dr.Fechar();
            dr = null;

            Util.Trabalho.Descansar();
        }

        private void Inicializar_Componentes()
        {
            // Read before any mode switch moves columns, so it holds the designer position of
            // "Peso Total".
            myVisible_Index_Inicial = gridView_Consulta.Columns["Peso Total"].VisibleIndex;

            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Romaneio.CALTARIX_Exibir_Botao_Recolher = true;
            // Links the options strip (columns, expand, collapse, export, print) to the item grid;
            // the mark, unmark, edit and process buttons are hidden.
            evranoOpcoesGridView_Romaneio.CALTARIX_GridView_Controlado = gridView_Consulta;

            ribbonRomaneio.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonRomaneio.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Image indices into the 32-pixel collection assigned just above.
            barButtonItem_Salvar.LargeImageIndex = 4;
            barButtonItem_Solicitacao_Faturamento.LargeImageIndex = 35;

            DevExpress.XtraBars.BarItem barButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbonRomaneio.Pages[0]);
            barButtonItem_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Fechar_ItemClick);

            // Editing is switched on for the whole view; ShowingEditor narrows which columns may
            // actually open an editor, and the editor opens on mouse-up.
            gridView_Consulta.OptionsBehavior.Editable = true;
            gridView_Consulta.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            gridView_Consulta.OptionsView.AllowCellMerge = false;
            // Runs last, so the header fields are filled once the controls are configured.
            Carregar_Romaneio();
        }
    }
}
