// Written from its caller (uscManutencao_OS_Interna: "Novo", "Detalhes", double click): the internal maintenance order
// (clsOS_Interna) — type, equipment, area, issuer, document, issue and opening dates, nature (Corretiva / Preventiva,
// as the indicators dashboard reads it), problem and action taken; no part holds it. ID set + Carregar shows an order,
// no ID makes a new one; Salvar writes it and closes with OK.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Producao.Manutencao_OS_Interna
{
    /// <summary>
    /// Each editor is one labelled row of a two-column table, and the save button on the form's
    /// toolbar calls Salvar.
    /// </summary>
    public class frmOS_Interna : XtraForm
    {
        private readonly ComboBoxEdit comboBoxEdit_Tipo = new ComboBoxEdit();
        private readonly CALTARIXFiltro_Equipamento_searchLookUpEdit filtro_Equipamento = new CALTARIXFiltro_Equipamento_searchLookUpEdit();
        private readonly CALTARIXFiltro_Area_Fabril_searchLookUpEdit filtro_Area = new CALTARIXFiltro_Area_Fabril_searchLookUpEdit();
        private readonly CALTARIXFiltro_Funcionario_searchLookUpEdit filtro_Emitente = new CALTARIXFiltro_Funcionario_searchLookUpEdit();
        private readonly TextEdit textEdit_Documento = new TextEdit();
        private readonly DateEdit dateEdit_Emissao = new DateEdit();
        private readonly DateEdit dateEdit_Abertura = new DateEdit();
        private readonly ComboBoxEdit comboBoxEdit_Natureza = new ComboBoxEdit();
        private readonly MemoEdit memoEdit_Problema = new MemoEdit();
        private readonly MemoEdit memoEdit_Acao = new MemoEdit();

        /// <summary>
        /// Empty means a new order. Salvar sets it to the saved order's ID, so saving again updates
        /// that order instead of creating another.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmOS_Interna()
        {
            Text = "Ordem de Serviço Interna";
            Width = 620;
            Height = 560;
            StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            // Labels get a fixed 130-pixel column; editors stretch across the rest of the width.
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(campos, "Tipo", comboBoxEdit_Tipo);
            Adicionar_Campo(campos, "Equipamento", filtro_Equipamento);
            Adicionar_Campo(campos, "Área fabril", filtro_Area);
            Adicionar_Campo(campos, "Emitente", filtro_Emitente);
            Adicionar_Campo(campos, "Documento", textEdit_Documento);
            Adicionar_Campo(campos, "Emissão", dateEdit_Emissao);
            Adicionar_Campo(campos, "Abertura", dateEdit_Abertura);
            Adicionar_Campo(campos, "Natureza", comboBoxEdit_Natureza);
            Adicionar_Campo(campos, "Problema", memoEdit_Problema);
            Adicionar_Campo(campos, "Ação tomada", memoEdit_Acao);
            memoEdit_Problema.Height = 70;
            memoEdit_Acao.Height = 70;
            // Natureza keeps free text entry, so Salvar stores whatever is typed. Tipo below
            // accepts only listed items.
            comboBoxEdit_Natureza.Properties.Items.AddRange(new object[] { "Corretiva", "Preventiva" });
            comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Both dates default to now for a new order, and Carregar overwrites them for an
            // existing one.
            dateEdit_Emissao.DateTime = DateTime.Now;
            dateEdit_Abertura.DateTime = DateTime.Now;
            Controls.Add(campos);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            ConexaoSqlClient conexao = null;
            try
            {
                // All lookups load over one connection. On failure, the error is reported and the
                // form still opens, with whatever lists were already filled.
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                filtro_Equipamento.CALTARIX_Carregar(conexao);
                filtro_Area.CALTARIX_Carregar(conexao);
                filtro_Emitente.CALTARIX_Carregar_Ativos(conexao);
                // Each type row supplies its key from tosi_pkey and its shown text from tosi_desc.
                // Salvar reads the key back through CALTARIX_Pegar_Item.
                foreach (DataRow dr in clsOS_Interna_Tipo.Carregar_Todos(conexao).Tables[0].Rows)
                    comboBoxEdit_Tipo.CALTARIX_Adicionar_Item(dr["tosi_pkey"].ToString(), dr["tosi_desc"].ToString());
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle)
        {
            // RowCount++ returns the count before the increment, so the first field lands in row
            // 0, the second in row 1, and so on.
            int iLinha = campos.RowCount++;
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            campos.Controls.Add(controle, 1, iLinha);
        }

        /// <summary>
        /// ID must be set before this call. Errors are not caught here and reach the caller, though
        /// the connection is still closed.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsOS_Interna objOS = new clsOS_Interna(Util.Sessao.Sessao_Atual, conexao) { ID = ID };
                // An order that is not found leaves the defaults of a new form in place.
                if (!objOS.Carregar()) return;
                Text = "Ordem de Serviço Interna " + objOS.ID;
                comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(objOS.Tosi_Fkey);
                filtro_Equipamento.Equipamento = objOS.Equipamento;
                // The null-conditionals leave the lookups empty when the order has no area or
                // issuer.
                filtro_Area.CALTARIX_Controle_SearchLookUpEdit.EditValue = objOS.Areas_Fabris?.ID;
                filtro_Emitente.CALTARIX_Controle_SearchLookUpEdit.EditValue = objOS.Emitente?.ID;
                textEdit_Documento.Text = objOS.Documento;
                dateEdit_Emissao.DateTime = objOS.Data_Emissao;
                dateEdit_Abertura.DateTime = objOS.Data_Abertura;
                comboBoxEdit_Natureza.Text = objOS.Natureza;
                memoEdit_Problema.Text = objOS.Descricao_Problema;
                memoEdit_Acao.Text = objOS.Acao_Tomada;
            }
            finally
            {
                conexao.Fechar();
            }
        }

        /// <summary>The equipment is required (the order is written against it); then the order is saved.</summary>
        private void Salvar()
        {
            // Checked before any connection is opened, so a missing equipment costs no database
            // work.
            if (filtro_Equipamento.Equipamento == null || string.IsNullOrWhiteSpace(filtro_Equipamento.Equipamento.ID))
            {
                Util.Mensagem.Exibir_Aviso("Informe o equipamento.");
                return;
            }
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsOS_Interna objOS = new clsOS_Interna(Util.Sessao.Sessao_Atual, conexao) { ID = ID };
                // An existing order is loaded first, so its stored values that this form does not
                // edit survive the save.
                if (!string.IsNullOrWhiteSpace(ID)) objOS.Carregar();
                // With no type selected, an empty key is stored.
                objOS.Tosi_Fkey = comboBoxEdit_Tipo.SelectedIndex < 0 ? string.Empty : comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave;
                objOS.Ouqu_Fkey = filtro_Equipamento.Equipamento.ID;
                string sArea = filtro_Area.CALTARIX_Controle_SearchLookUpEdit.EditValue?.ToString();
                if (!string.IsNullOrWhiteSpace(sArea)) objOS.Areas_Fabris = new clsAreas_Fabris(Util.Sessao.Sessao_Atual) { ID = sArea };
                if (filtro_Emitente.Funcionario != null) objOS.Emitente = filtro_Emitente.Funcionario;
                objOS.Documento = textEdit_Documento.Text.Trim();
                objOS.Data_Emissao = dateEdit_Emissao.DateTime;
                objOS.Data_Abertura = dateEdit_Abertura.DateTime;
                objOS.Natureza = comboBoxEdit_Natureza.Text;
                objOS.Descricao_Problema = memoEdit_Problema.Text.Trim();
                objOS.Acao_Tomada = memoEdit_Acao.Text.Trim();
                objOS.Salvar();
                ID = objOS.ID;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
                // On failure, the form stays open with its entries; the finally block still closes
                // the connection.
                return;
            }
            finally
            {
                conexao.Fechar();
            }
            // OK is returned only after a successful save, so the caller reloads only then.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
