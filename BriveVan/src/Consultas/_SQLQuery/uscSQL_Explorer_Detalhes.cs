// Written from its caller: frmSQL_Explorer places it in its "Detalhes" tab, loads it with the chosen query's ID when the tab
// is shown (Carregar) and clears it when no query is chosen (Limpar); no part holds it. It shows the query's register
// (clsConsulta_SQL): code, name, procedure, report file, creation and change dates, and notes, read-only.
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Consultas._SQLQuery
{
    [System.ComponentModel.ToolboxItem(false)]
    public class uscSQL_Explorer_Detalhes : UserControl
    {
        /// <summary>
        /// Two-column grid holding every caption and field; Limpar walks only its controls, so only
        /// fields placed in it are cleared.
        /// </summary>
        private readonly TableLayoutPanel tableLayoutPanel_Detalhes = new TableLayoutPanel();
        private readonly TextEdit textEdit_Codigo = new TextEdit();
        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly TextEdit textEdit_Stored_Procedure = new TextEdit();
        private readonly TextEdit textEdit_Arquivo_RPT = new TextEdit();
        private readonly TextEdit textEdit_Data_Criacao = new TextEdit();
        private readonly TextEdit textEdit_Data_Alteracao = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();

        public uscSQL_Explorer_Detalhes()
        {
            tableLayoutPanel_Detalhes.Dock = DockStyle.Fill;
            // With two columns and no fixed rows, each Adicionar call fills one row: the caption
            // in the 110-pixel column and the field stretched over the rest of the width.
            tableLayoutPanel_Detalhes.ColumnCount = 2;
            tableLayoutPanel_Detalhes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tableLayoutPanel_Detalhes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Adicionar("Código:", textEdit_Codigo);
            Adicionar("Nome:", textEdit_Nome);
            Adicionar("Procedure:", textEdit_Stored_Procedure);
            Adicionar("Relatório:", textEdit_Arquivo_RPT);
            Adicionar("Criação:", textEdit_Data_Criacao);
            Adicionar("Alteração:", textEdit_Data_Alteracao);
            Adicionar("Observações:", memoEdit_Observacoes);
            // The notes memo is the one field that spans several lines, so it gets its own height
            // after being added.
            memoEdit_Observacoes.Height = 120;
            Controls.Add(tableLayoutPanel_Detalhes);
        }

        /// <summary>
        /// Adds one row, with the caption label first and then its field, made read-only and
        /// filling its cell; a MemoEdit is accepted because it derives from TextEdit.
        /// </summary>
        private void Adicionar(string sTitulo, TextEdit objCampo)
        {
            LabelControl objLabel = new LabelControl();
            objLabel.Text = sTitulo;
            objCampo.Properties.ReadOnly = true;
            objCampo.Dock = DockStyle.Fill;
            tableLayoutPanel_Detalhes.Controls.Add(objLabel);
            tableLayoutPanel_Detalhes.Controls.Add(objCampo);
        }

        /// <summary>
        /// Empties every field, the MemoEdit included since it is a TextEdit, and leaves the
        /// captions alone because they are LabelControls.
        /// </summary>
        internal void Limpar()
        {
            foreach (Control objCampo in tableLayoutPanel_Detalhes.Controls)
                if (objCampo is TextEdit) objCampo.Text = string.Empty;
        }

        internal void Carregar(string sID)
        {
            // Clearing first means that a query clsConsulta_SQL.Carregar doesn't find leaves blank
            // fields rather than the previous query's values.
            Limpar();

            clsConsulta_SQL objConsulta = new clsConsulta_SQL(Sessao.Sessao_Atual, Logon.String_Conexao);
            objConsulta.ID = sID;
            if (objConsulta.Carregar())
            {
                textEdit_Codigo.Text = objConsulta.Codigo;
                textEdit_Nome.Text = objConsulta.Nome;
                textEdit_Stored_Procedure.Text = objConsulta.Stored_Procedure;
                textEdit_Arquivo_RPT.Text = objConsulta.Arquivo_RPT;
                // DateTime.MinValue means no date and shows as blank; any other value shows as
                // day/month/year and hour:minute on a 24-hour clock.
                textEdit_Data_Criacao.Text = objConsulta.Data_Criacao == DateTime.MinValue ? string.Empty : objConsulta.Data_Criacao.ToString("dd/MM/yyyy HH:mm");
                textEdit_Data_Alteracao.Text = objConsulta.Data_Alteracao == DateTime.MinValue ? string.Empty : objConsulta.Data_Alteracao.ToString("dd/MM/yyyy HH:mm");
                memoEdit_Observacoes.Text = objConsulta.Observacoes;
            }
            // The register's connection is closed whether or not the query was found.
            objConsulta.Conexao.Fechar();
        }
    }
}
