// Written from its caller (uscManutencao_Importacao_Metas.ObjBotao_Importar_Metas_ItemClick): no part holds
// this dialog. It asks which sales target (clsGR_Meta, listed by clsGR_Meta.Pegar_Metas) the sheet is
// imported into and into which of the target's four seller slots (1 to 4, the only numbers the import
// writes). OK returns them in ID and Vendedor_Selecao.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan._Especifico.Dorvevia
{
    /// <summary>
    /// A modal picker that closes with OK only after both a target and a seller slot are chosen;
    /// otherwise ID and Vendedor_Selecao keep their initial empty strings.
    /// </summary>
    public class frmMetas : XtraForm
    {
        private readonly ComboBoxEdit comboBoxEdit_Meta = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Vendedor = new ComboBoxEdit();

        /// <summary>
        /// Stays empty until Confirmar succeeds, so after Cancel or closing the window the caller
        /// should rely on DialogResult rather than on these values.
        /// </summary>
        public string ID { get; private set; } = string.Empty;
        public string Vendedor_Selecao { get; private set; } = string.Empty;

        public frmMetas()
        {
            this.Text = "Importação de Metas";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 110);

            TableLayoutPanel tabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tabela.Controls.Add(new LabelControl { Text = "Meta" }, 0, 0);
            tabela.Controls.Add(comboBoxEdit_Meta, 1, 0);
            tabela.Controls.Add(new LabelControl { Text = "Vendedor" }, 0, 1);
            tabela.Controls.Add(comboBoxEdit_Vendedor, 1, 1);
            comboBoxEdit_Meta.Dock = comboBoxEdit_Vendedor.Dock = DockStyle.Fill;
            this.Controls.Add(tabela);

            // Item keys are the strings "1" to "4", captioned "Vendedor 1" to "Vendedor 4";
            // picking the third item stores the key "3" in Vendedor_Selecao, not its caption.
            for (int i = 1; i <= 4; i++)
                comboBoxEdit_Vendedor.CALTARIX_Adicionar_Item(i.ToString(), "Vendedor " + i);

            // Wires the Cancel and OK buttons to Cancelar and Confirmar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Ok, Confirmar, true);
            // Targets are queried only when the form loads, not when it is constructed.
            this.Load += (s, e) =>
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // The finally block closes the connection even if Pegar_Metas throws, and the
                // exception still leaves the Load handler.
                try
                {
                    // Each target's ID becomes the item key and its Nome the caption, so Confirmar
                    // reads the ID from the key.
                    foreach (clsGR_Meta objMeta in clsGR_Meta.Pegar_Metas(objConexao))
                        comboBoxEdit_Meta.CALTARIX_Adicionar_Item(objMeta.ID, objMeta.Nome);
                }
                finally { objConexao.Fechar(); }
            };
        }

        private void Confirmar()
        {
            // With no selection, ?. yields null, which the check below treats like an empty key.
            string sMeta = comboBoxEdit_Meta.CALTARIX_Pegar_Item()?.Chave;
            string sVendedor = comboBoxEdit_Vendedor.CALTARIX_Pegar_Item()?.Chave;
            if (string.IsNullOrEmpty(sMeta) || string.IsNullOrEmpty(sVendedor))
            {
                Mensagem.Exibir_Aviso("Selecione a meta e o vendedor.");
                // Returning without setting DialogResult keeps the dialog open for another try.
                return;
            }
            ID = sMeta;
            Vendedor_Selecao = sVendedor;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancelar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
