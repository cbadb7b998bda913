// Written from its caller (frmOP_Picking, its "Etiquetas" button): prints the labels of a programming's picking. The
// programming is read by its number, as the counter reads it (digits only, loaded through clsOrdem_Producao_
// Programacao); the print button lists the models registered for this screen (CALTARIXCustomRPT, keyed by the class
// name), and a model printed by one key selects the programming ({Production_Order_Moviment.prom_pkey}, the key the
// romaneio prints select by).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Picking
{
    public class frmOP_Picking_Etiquetas : XtraForm
    {
        private readonly System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private readonly TextEdit textEdit_Identificacao = new TextEdit { Location = new Point(12, 30), Width = 200, Name = "textEdit_Identificacao" };
        private readonly DropDownButton dropDownButton_Imprimir = new DropDownButton { Location = new Point(220, 28), Width = 120, Text = "Imprimir", Name = "dropDownButton_Imprimir" };
        private readonly BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT caltarixCustomRPT;

        public frmOP_Picking_Etiquetas()
        {
            Text = "Picking - Etiquetas";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(352, 70);
            Controls.Add(new LabelControl { Text = "Programação", Location = new Point(12, 12) });
            Controls.Add(textEdit_Identificacao);
            Controls.Add(dropDownButton_Imprimir);
            caltarixCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT(components);
            caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) =>
            {
                string sPkey = Pegar_Programacao_Pkey();
                e.Cancelar = sPkey == null;
                if (sPkey != null) e.SelectionFormula = "{Production_Order_Moviment.prom_pkey} = '" + sPkey + "'";
            };
            Load += (s, e) =>
            {
                Exception objErro = caltarixCustomRPT.Carregar_PopupMenu(dropDownButton_Imprimir, GetType().FullName, "Imprimir");
                if (objErro != null) Util.Erros.Processar_Erro(objErro, null);
            };
        }

        private string Pegar_Programacao_Pkey()
        {
            string sID = CALTARIX.Funcoes.Texto.Pegar_Numeros(textEdit_Identificacao.Text.Trim());
            if (string.IsNullOrWhiteSpace(sID))
            {
                Util.Mensagem.Exibir_Aviso("Informe a programação.");
                return null;
            }
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                BriveVan.Objetos.clsOrdem_Producao_Programacao objProgramacao = new BriveVan.Objetos.clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, objConexao) { ID = Convert.ToInt32(sID) };
                if (objProgramacao.Carregar()) return objProgramacao.Pkey;
                Util.Mensagem.Exibir_Aviso("Identificação de programação Inválida ou Não Localizada");
                return null;
            }
            finally { objConexao.Fechar(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
