// Written from its caller: frmNF_Propria_Inclusao docks it in its "NF-e / NFC-e" tab (shown for models 55 and 65 only)
// and hands it each branch (OnFilialMudou) and fiscal series (OnSerieMudou) the Geral tab picks, reloaded from the
// database. Like the tab it replaces (uscNota_Fiscal_Propria_Inclusao_NFe, where the purpose now sits in the Geral
// tab), it shows read only where the note will be issued: the branch's NF-e environment, from its NFE_MODO_OPERACAO
// parameter as frmNota_Fiscal_Propria_Inclusao reads it ("1" production, "2" homologation), and the series' model and
// number.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    public class uscNF_Propria_Inclusao_NFe : XtraUserControl
    {
        private readonly TextEdit textEdit_Ambiente = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Ambiente" };
        private readonly TextEdit textEdit_Modelo = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Modelo" };
        private readonly TextEdit textEdit_Serie = new TextEdit { Dock = DockStyle.Top, Name = "textEdit_Serie" };

        public uscNF_Propria_Inclusao_NFe()
        {
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            foreach (var objCampo in new[] { Tuple.Create("Série", textEdit_Serie), Tuple.Create("Modelo", textEdit_Modelo), Tuple.Create("Ambiente", textEdit_Ambiente) })
            {
                objCampo.Item2.Properties.ReadOnly = true;
                objCampo.Item2.TabStop = false;
                Controls.Add(objCampo.Item2);
                Controls.Add(new LabelControl { Text = objCampo.Item1, Dock = DockStyle.Top });
            }
        }

        /// <summary>The branch's environment; with no branch it is unknown.</summary>
        public void OnFilialMudou(clsFilial objFilial)
        {
            if (objFilial == null)
            {
                textEdit_Ambiente.Text = Ambiente(null);
                return;
            }
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                textEdit_Ambiente.Text = Ambiente(Convert.ToString(clsParametro.Pegar(objConexao, "NFE_MODO_OPERACAO", objFilial, "DESCONHECIDO").Valor));
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        public void OnSerieMudou(clsSerie_Fiscal objSerie)
        {
            textEdit_Modelo.Text = objSerie == null ? string.Empty : objSerie.Modelo_ID;
            textEdit_Serie.Text = objSerie == null ? string.Empty : objSerie.Serie;
        }

        /// <summary>NFE_MODO_OPERACAO "1" and "2" are production and homologation; anything else is unknown.</summary>
        internal static string Ambiente(string sModo)
        {
            switch ((sModo ?? string.Empty).Trim())
            {
                case "1": return "EM PRODUÇÃO";
                case "2": return "EM HOMOLOGAÇÃO";
                default: return "DESCONHECIDO";
            }
        }
    }
}
